namespace MultiLabUser
{
    partial class FrameForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MiLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MiDeutsch = new System.Windows.Forms.ToolStripMenuItem();
            this.MiEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.MiFrance = new System.Windows.Forms.ToolStripMenuItem();
            this.MiSpain = new System.Windows.Forms.ToolStripMenuItem();
            this.MiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MiContent = new System.Windows.Forms.ToolStripMenuItem();
            this.MiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MiLanguage,
            this.MiHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // MiLanguage
            // 
            this.MiLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MiDeutsch,
            this.MiEnglish,
            this.MiFrance,
            this.MiSpain});
            resources.ApplyResources(this.MiLanguage, "MiLanguage");
            this.MiLanguage.Name = "MiLanguage";
            // 
            // MiDeutsch
            // 
            this.MiDeutsch.CheckOnClick = true;
            this.MiDeutsch.Name = "MiDeutsch";
            resources.ApplyResources(this.MiDeutsch, "MiDeutsch");
            this.MiDeutsch.Click += new System.EventHandler(this.ChangeLanguage_Click);
            // 
            // MiEnglish
            // 
            this.MiEnglish.CheckOnClick = true;
            this.MiEnglish.Name = "MiEnglish";
            resources.ApplyResources(this.MiEnglish, "MiEnglish");
            this.MiEnglish.Click += new System.EventHandler(this.ChangeLanguage_Click);
            // 
            // MiFrance
            // 
            this.MiFrance.Name = "MiFrance";
            resources.ApplyResources(this.MiFrance, "MiFrance");
            this.MiFrance.Click += new System.EventHandler(this.ChangeLanguage_Click);
            // 
            // MiSpain
            // 
            this.MiSpain.Name = "MiSpain";
            resources.ApplyResources(this.MiSpain, "MiSpain");
            this.MiSpain.Click += new System.EventHandler(this.ChangeLanguage_Click);
            // 
            // MiHelp
            // 
            this.MiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MiContent,
            this.MiAbout});
            resources.ApplyResources(this.MiHelp, "MiHelp");
            this.MiHelp.Name = "MiHelp";
            // 
            // MiContent
            // 
            this.MiContent.Name = "MiContent";
            resources.ApplyResources(this.MiContent, "MiContent");
            this.MiContent.Click += new System.EventHandler(this.MiContent_Click);
            // 
            // MiAbout
            // 
            this.MiAbout.Name = "MiAbout";
            resources.ApplyResources(this.MiAbout, "MiAbout");
            this.MiAbout.Click += new System.EventHandler(this.MiAbout_Click);
            // 
            // FrameForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrameForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrameForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem MiLanguage;
        public System.Windows.Forms.ToolStripMenuItem MiDeutsch;
        public System.Windows.Forms.ToolStripMenuItem MiEnglish;
        public System.Windows.Forms.ToolStripMenuItem MiHelp;
        public System.Windows.Forms.ToolStripMenuItem MiContent;
        public System.Windows.Forms.ToolStripMenuItem MiAbout;
        public System.Windows.Forms.ToolStripMenuItem MiFrance;
        public System.Windows.Forms.ToolStripMenuItem MiSpain;
    }
}
