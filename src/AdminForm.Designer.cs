namespace MultiLabUser
{
    partial class AdminForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip SerialStateStrip;
        private System.Windows.Forms.ToolStripStatusLabel Baudrate;
        private System.Windows.Forms.ToolStripStatusLabel SerPort;
        private System.Windows.Forms.RichTextBox RtbStartMsg;
        private System.Windows.Forms.Button BtnStartOkay;
        private System.Windows.Forms.ToolStripStatusLabel SystemState;
        private System.Windows.Forms.ToolTip KeyUpToolTip;
        private System.Windows.Forms.ToolTip KeyDownToolTip;
        private System.Windows.Forms.ToolTip DeleteToolTip;
        private System.Windows.Forms.ToolStrip SwitchToolStrip;
        private System.Windows.Forms.ToolStripButton AccountToolStripButton;
        private System.Windows.Forms.ToolStripButton ExchgSensToolStripButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminForm));
            this.SerialStateStrip = new System.Windows.Forms.StatusStrip();
            this.SerPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.Baudrate = new System.Windows.Forms.ToolStripStatusLabel();
            this.SystemState = new System.Windows.Forms.ToolStripStatusLabel();
            this.RtbStartMsg = new System.Windows.Forms.RichTextBox();
            this.BtnStartOkay = new System.Windows.Forms.Button();
            this.SwitchToolStrip = new System.Windows.Forms.ToolStrip();
            this.AccountToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExchgSensToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.KeyUpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.KeyDownToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DeleteToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SerialStateStrip.SuspendLayout();
            this.SwitchToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // SerialStateStrip
            // 
            this.SerialStateStrip.GripMargin = new System.Windows.Forms.Padding(50);
            this.SerialStateStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.SerialStateStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SerPort,
            this.Baudrate,
            this.SystemState});
            resources.ApplyResources(this.SerialStateStrip, "SerialStateStrip");
            this.SerialStateStrip.Name = "SerialStateStrip";
            // 
            // SerPort
            // 
            this.SerPort.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.SerPort.Name = "SerPort";
            resources.ApplyResources(this.SerPort, "SerPort");
            // 
            // Baudrate
            // 
            this.Baudrate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.Baudrate.Name = "Baudrate";
            resources.ApplyResources(this.Baudrate, "Baudrate");
            // 
            // SystemState
            // 
            this.SystemState.Name = "SystemState";
            resources.ApplyResources(this.SystemState, "SystemState");
            // 
            // RtbStartMsg
            // 
            this.RtbStartMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RtbStartMsg.CausesValidation = false;
            this.RtbStartMsg.Cursor = System.Windows.Forms.Cursors.No;
            this.RtbStartMsg.DetectUrls = false;
            resources.ApplyResources(this.RtbStartMsg, "RtbStartMsg");
            this.RtbStartMsg.Name = "RtbStartMsg";
            this.RtbStartMsg.ReadOnly = true;
            this.RtbStartMsg.ShortcutsEnabled = false;
            this.RtbStartMsg.ShowSelectionMargin = true;
            // 
            // BtnStartOkay
            // 
            resources.ApplyResources(this.BtnStartOkay, "BtnStartOkay");
            this.BtnStartOkay.Name = "BtnStartOkay";
            this.BtnStartOkay.UseVisualStyleBackColor = true;
            this.BtnStartOkay.Click += new System.EventHandler(this.BtnStartOkay_Click);
            // 
            // SwitchToolStrip
            // 
            resources.ApplyResources(this.SwitchToolStrip, "SwitchToolStrip");
            this.SwitchToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.SwitchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AccountToolStripButton,
            this.ExchgSensToolStripButton});
            this.SwitchToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.SwitchToolStrip.Name = "SwitchToolStrip";
            this.SwitchToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.SwitchToolStrip.Stretch = true;
            // 
            // AccountToolStripButton
            // 
            resources.ApplyResources(this.AccountToolStripButton, "AccountToolStripButton");
            this.AccountToolStripButton.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.AccountToolStripButton.Name = "AccountToolStripButton";
            this.AccountToolStripButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.AccountToolStripButton.Padding = new System.Windows.Forms.Padding(3);
            this.AccountToolStripButton.Click += new System.EventHandler(this.AccountStripButton_Click);
            // 
            // ExchgSensToolStripButton
            // 
            resources.ApplyResources(this.ExchgSensToolStripButton, "ExchgSensToolStripButton");
            this.ExchgSensToolStripButton.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ExchgSensToolStripButton.Name = "ExchgSensToolStripButton";
            this.ExchgSensToolStripButton.Padding = new System.Windows.Forms.Padding(3);
            this.ExchgSensToolStripButton.Click += new System.EventHandler(this.ExchgSensToolStripButton_Click);
            // 
            // AdminForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.RtbStartMsg);
            this.Controls.Add(this.BtnStartOkay);
            this.Controls.Add(this.SerialStateStrip);
            this.Controls.Add(this.SwitchToolStrip);
            this.Name = "AdminForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Shown += new System.EventHandler(this.AdminForm_Shown);
            this.Controls.SetChildIndex(this.SwitchToolStrip, 0);
            this.Controls.SetChildIndex(this.SerialStateStrip, 0);
            this.Controls.SetChildIndex(this.BtnStartOkay, 0);
            this.Controls.SetChildIndex(this.RtbStartMsg, 0);
            this.SerialStateStrip.ResumeLayout(false);
            this.SerialStateStrip.PerformLayout();
            this.SwitchToolStrip.ResumeLayout(false);
            this.SwitchToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
