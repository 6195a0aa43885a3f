namespace MultiLabUser
{
    partial class WorksheetSensorName
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorksheetSensorName));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SensorNameGridView = new System.Windows.Forms.DataGridView();
            this.Channel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriginalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SensorNameGroupBox = new System.Windows.Forms.GroupBox();
            this.Channel3PictureBox = new System.Windows.Forms.PictureBox();
            this.Channel2PictureBox = new System.Windows.Forms.PictureBox();
            this.Channel1PictureBox = new System.Windows.Forms.PictureBox();
            this.ChannelInfoLabel = new System.Windows.Forms.Label();
            this.NameToolStrip = new System.Windows.Forms.ToolStrip();
            this.ApplyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ResetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ExchgToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.TransferProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.DelayTimer = new System.Windows.Forms.Timer(this.components);
            this.ProgressBarTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SensorNameGridView)).BeginInit();
            this.SensorNameGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel1PictureBox)).BeginInit();
            this.NameToolStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SensorNameGridView
            // 
            this.SensorNameGridView.AllowUserToAddRows = false;
            this.SensorNameGridView.AllowUserToDeleteRows = false;
            this.SensorNameGridView.AllowUserToResizeRows = false;
            this.SensorNameGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SensorNameGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SensorNameGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SensorNameGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SensorNameGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Channel,
            this.CurrentName,
            this.OriginalName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SensorNameGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.SensorNameGridView, "SensorNameGridView");
            this.SensorNameGridView.MultiSelect = false;
            this.SensorNameGridView.Name = "SensorNameGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SensorNameGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.SensorNameGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SensorNameGridView.RowTemplate.Height = 30;
            this.SensorNameGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.SensorNameGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.SensorNameGridView_CellEndEdit);
            this.SensorNameGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.SensorNameGridView_CellEnter);
            this.SensorNameGridView.SelectionChanged += new System.EventHandler(this.SensorNameGridView_SelectionChanged);
            // 
            // Channel
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Channel.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Channel, "Channel");
            this.Channel.MaxInputLength = 1;
            this.Channel.Name = "Channel";
            this.Channel.ReadOnly = true;
            this.Channel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Channel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CurrentName
            // 
            resources.ApplyResources(this.CurrentName, "CurrentName");
            this.CurrentName.MaxInputLength = 30;
            this.CurrentName.Name = "CurrentName";
            this.CurrentName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CurrentName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // OriginalName
            // 
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.OriginalName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.OriginalName, "OriginalName");
            this.OriginalName.MaxInputLength = 30;
            this.OriginalName.Name = "OriginalName";
            this.OriginalName.ReadOnly = true;
            this.OriginalName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OriginalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SensorNameGroupBox
            // 
            this.SensorNameGroupBox.Controls.Add(this.Channel3PictureBox);
            this.SensorNameGroupBox.Controls.Add(this.Channel2PictureBox);
            this.SensorNameGroupBox.Controls.Add(this.Channel1PictureBox);
            this.SensorNameGroupBox.Controls.Add(this.ChannelInfoLabel);
            this.SensorNameGroupBox.Controls.Add(this.NameToolStrip);
            this.SensorNameGroupBox.Controls.Add(this.SensorNameGridView);
            resources.ApplyResources(this.SensorNameGroupBox, "SensorNameGroupBox");
            this.SensorNameGroupBox.Name = "SensorNameGroupBox";
            this.SensorNameGroupBox.TabStop = false;
            // 
            // Channel3PictureBox
            // 
            resources.ApplyResources(this.Channel3PictureBox, "Channel3PictureBox");
            this.Channel3PictureBox.Name = "Channel3PictureBox";
            this.Channel3PictureBox.TabStop = false;
            // 
            // Channel2PictureBox
            // 
            resources.ApplyResources(this.Channel2PictureBox, "Channel2PictureBox");
            this.Channel2PictureBox.Name = "Channel2PictureBox";
            this.Channel2PictureBox.TabStop = false;
            // 
            // Channel1PictureBox
            // 
            resources.ApplyResources(this.Channel1PictureBox, "Channel1PictureBox");
            this.Channel1PictureBox.Name = "Channel1PictureBox";
            this.Channel1PictureBox.TabStop = false;
            // 
            // ChannelInfoLabel
            // 
            resources.ApplyResources(this.ChannelInfoLabel, "ChannelInfoLabel");
            this.ChannelInfoLabel.Name = "ChannelInfoLabel";
            // 
            // NameToolStrip
            // 
            this.NameToolStrip.AllowMerge = false;
            resources.ApplyResources(this.NameToolStrip, "NameToolStrip");
            this.NameToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ApplyToolStripButton,
            this.ResetToolStripButton});
            this.NameToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.NameToolStrip.Name = "NameToolStrip";
            this.NameToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // ApplyToolStripButton
            // 
            resources.ApplyResources(this.ApplyToolStripButton, "ApplyToolStripButton");
            this.ApplyToolStripButton.Margin = new System.Windows.Forms.Padding(0);
            this.ApplyToolStripButton.Name = "ApplyToolStripButton";
            this.ApplyToolStripButton.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ApplyToolStripButton.Click += new System.EventHandler(this.ApplyToolStripButton_Click);
            // 
            // ResetToolStripButton
            // 
            resources.ApplyResources(this.ResetToolStripButton, "ResetToolStripButton");
            this.ResetToolStripButton.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ResetToolStripButton.Name = "ResetToolStripButton";
            this.ResetToolStripButton.Click += new System.EventHandler(this.ResetToolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExchgToolStripProgressBar});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // ExchgToolStripProgressBar
            // 
            this.ExchgToolStripProgressBar.Maximum = 55;
            this.ExchgToolStripProgressBar.Name = "ExchgToolStripProgressBar";
            resources.ApplyResources(this.ExchgToolStripProgressBar, "ExchgToolStripProgressBar");
            this.ExchgToolStripProgressBar.Step = 1;
            this.ExchgToolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // TransferProgressBar
            // 
            this.TransferProgressBar.Name = "TransferProgressBar";
            resources.ApplyResources(this.TransferProgressBar, "TransferProgressBar");
            this.TransferProgressBar.Step = 1;
            // 
            // DelayTimer
            // 
            this.DelayTimer.Interval = 5000;
            this.DelayTimer.Tick += new System.EventHandler(this.DelayTimer_Tick);
            // 
            // ProgressBarTimer
            // 
            this.ProgressBarTimer.Tick += new System.EventHandler(this.ProgressBarTimer_Tick);
            // 
            // WorksheetSensorName
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.SensorNameGroupBox);
            this.Name = "WorksheetSensorName";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WorksheetSensorName_Paint);
            this.Shown += new System.EventHandler(this.WorksheetSensorName_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WorksheetSensorName_FormClosed);
            this.Controls.SetChildIndex(this.SensorNameGroupBox, 0);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.SensorNameGridView)).EndInit();
            this.SensorNameGroupBox.ResumeLayout(false);
            this.SensorNameGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel1PictureBox)).EndInit();
            this.NameToolStrip.ResumeLayout(false);
            this.NameToolStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.DataGridView SensorNameGridView;
        private System.Windows.Forms.GroupBox SensorNameGroupBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar TransferProgressBar;
        private System.Windows.Forms.ToolStrip NameToolStrip;
        private System.Windows.Forms.Label ChannelInfoLabel;
        private System.Windows.Forms.PictureBox Channel1PictureBox;
        private System.Windows.Forms.PictureBox Channel2PictureBox;
        private System.Windows.Forms.PictureBox Channel3PictureBox;
        private System.Windows.Forms.ToolStripButton ApplyToolStripButton;
        private System.Windows.Forms.ToolStripButton ResetToolStripButton;
        private System.Windows.Forms.ToolStripProgressBar ExchgToolStripProgressBar;
        private System.Windows.Forms.Timer DelayTimer;
        private System.Windows.Forms.Timer ProgressBarTimer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Channel;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OriginalName;
    }
}
