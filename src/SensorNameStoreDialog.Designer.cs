namespace MultiLabUser
{
    partial class SensorNameStoreDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.Chn1CheckBox = new System.Windows.Forms.CheckBox();
            this.Chn2CheckBox = new System.Windows.Forms.CheckBox();
            this.Chn3CheckBox = new System.Windows.Forms.CheckBox();
            this.MsgLabel = new System.Windows.Forms.Label();
            this.Sens1Label = new System.Windows.Forms.Label();
            this.Sens2Label = new System.Windows.Forms.Label();
            this.Sens3Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // Chn1CheckBox
            // 
            this.Chn1CheckBox.AutoSize = true;
            this.Chn1CheckBox.Checked = true;
            this.Chn1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chn1CheckBox.Location = new System.Drawing.Point(12, 49);
            this.Chn1CheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Chn1CheckBox.Name = "Chn1CheckBox";
            this.Chn1CheckBox.Size = new System.Drawing.Size(50, 17);
            this.Chn1CheckBox.TabIndex = 1;
            this.Chn1CheckBox.Text = "chn1";
            this.Chn1CheckBox.UseVisualStyleBackColor = true;
            this.Chn1CheckBox.Click += new System.EventHandler(this.AllCheckBox_Click);
            // 
            // Chn2CheckBox
            // 
            this.Chn2CheckBox.AutoSize = true;
            this.Chn2CheckBox.Checked = true;
            this.Chn2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chn2CheckBox.Location = new System.Drawing.Point(12, 72);
            this.Chn2CheckBox.Name = "Chn2CheckBox";
            this.Chn2CheckBox.Size = new System.Drawing.Size(50, 17);
            this.Chn2CheckBox.TabIndex = 2;
            this.Chn2CheckBox.Text = "chn2";
            this.Chn2CheckBox.UseVisualStyleBackColor = true;
            this.Chn2CheckBox.Click += new System.EventHandler(this.AllCheckBox_Click);
            // 
            // Chn3CheckBox
            // 
            this.Chn3CheckBox.AutoSize = true;
            this.Chn3CheckBox.Checked = true;
            this.Chn3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chn3CheckBox.Location = new System.Drawing.Point(12, 95);
            this.Chn3CheckBox.Name = "Chn3CheckBox";
            this.Chn3CheckBox.Size = new System.Drawing.Size(50, 17);
            this.Chn3CheckBox.TabIndex = 3;
            this.Chn3CheckBox.Text = "chn3";
            this.Chn3CheckBox.UseVisualStyleBackColor = true;
            this.Chn3CheckBox.Click += new System.EventHandler(this.AllCheckBox_Click);
            // 
            // MsgLabel
            // 
            this.MsgLabel.AutoSize = true;
            this.MsgLabel.Location = new System.Drawing.Point(9, 9);
            this.MsgLabel.Name = "MsgLabel";
            this.MsgLabel.Size = new System.Drawing.Size(27, 13);
            this.MsgLabel.TabIndex = 4;
            this.MsgLabel.Text = "Msg";
            // 
            // Sens1Label
            // 
            this.Sens1Label.AutoSize = true;
            this.Sens1Label.Location = new System.Drawing.Point(65, 50);
            this.Sens1Label.Name = "Sens1Label";
            this.Sens1Label.Size = new System.Drawing.Size(13, 13);
            this.Sens1Label.TabIndex = 5;
            this.Sens1Label.Text = "a";
            this.Sens1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Sens2Label
            // 
            this.Sens2Label.AutoSize = true;
            this.Sens2Label.Location = new System.Drawing.Point(65, 73);
            this.Sens2Label.Name = "Sens2Label";
            this.Sens2Label.Size = new System.Drawing.Size(13, 13);
            this.Sens2Label.TabIndex = 6;
            this.Sens2Label.Text = "a";
            this.Sens2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Sens3Label
            // 
            this.Sens3Label.AutoSize = true;
            this.Sens3Label.CausesValidation = false;
            this.Sens3Label.Location = new System.Drawing.Point(65, 96);
            this.Sens3Label.Name = "Sens3Label";
            this.Sens3Label.Size = new System.Drawing.Size(13, 13);
            this.Sens3Label.TabIndex = 7;
            this.Sens3Label.Text = "a";
            this.Sens3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SensorNameStoreDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 155);
            this.Controls.Add(this.Sens3Label);
            this.Controls.Add(this.Sens2Label);
            this.Controls.Add(this.MsgLabel);
            this.Controls.Add(this.Chn3CheckBox);
            this.Controls.Add(this.Chn2CheckBox);
            this.Controls.Add(this.Chn1CheckBox);
            this.Controls.Add(this.Sens1Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SensorNameStoreDialog";
            this.Text = "T";
            this.Controls.SetChildIndex(this.Sens1Label, 0);
            this.Controls.SetChildIndex(this.Chn1CheckBox, 0);
            this.Controls.SetChildIndex(this.Chn2CheckBox, 0);
            this.Controls.SetChildIndex(this.Chn3CheckBox, 0);
            this.Controls.SetChildIndex(this.MsgLabel, 0);
            this.Controls.SetChildIndex(this.OKButton, 0);
            this.Controls.SetChildIndex(this.Sens2Label, 0);
            this.Controls.SetChildIndex(this.Sens3Label, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox Chn1CheckBox;
        private System.Windows.Forms.CheckBox Chn2CheckBox;
        private System.Windows.Forms.CheckBox Chn3CheckBox;
        private System.Windows.Forms.Label MsgLabel;
        private System.Windows.Forms.Label Sens1Label;
        private System.Windows.Forms.Label Sens2Label;
        private System.Windows.Forms.Label Sens3Label;
    }
}
