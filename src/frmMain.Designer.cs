namespace lanreVo
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFile_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnFile_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFile_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnFile_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnFile_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.mnFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mn2PNG = new System.Windows.Forms.ToolStripMenuItem();
            this.mn2WMF = new System.Windows.Forms.ToolStripMenuItem();
            this.mn2EMF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPlugIn = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.graphicToolStripMenuItem,
            this.mnPlugIn,
            this.helpToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(847, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnFile_New,
            this.toolStripMenuItem1,
            this.mnFile_Save,
            this.mnFile_SaveAs,
            this.toolStripMenuItem2,
            this.mnFile_Open,
            this.toolStripMenuItem3,
            this.mnFile_Close,
            this.mnFile_Exit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // mnFile_New
            // 
            this.mnFile_New.Name = "mnFile_New";
            this.mnFile_New.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            this.mnFile_New.Size = new System.Drawing.Size(152, 22);
            this.mnFile_New.Text = "New";
            this.mnFile_New.Click += new System.EventHandler(this.mnFile_New_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnFile_Save
            // 
            this.mnFile_Save.Name = "mnFile_Save";
            this.mnFile_Save.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.mnFile_Save.Size = new System.Drawing.Size(152, 22);
            this.mnFile_Save.Text = "Save";
            this.mnFile_Save.Click += new System.EventHandler(this.mnFile_Save_Click);
            // 
            // mnFile_SaveAs
            // 
            this.mnFile_SaveAs.Name = "mnFile_SaveAs";
            this.mnFile_SaveAs.Size = new System.Drawing.Size(152, 22);
            this.mnFile_SaveAs.Text = "Save As";
            this.mnFile_SaveAs.Click += new System.EventHandler(this.mnFile_SaveAs_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // mnFile_Open
            // 
            this.mnFile_Open.Name = "mnFile_Open";
            this.mnFile_Open.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.mnFile_Open.Size = new System.Drawing.Size(152, 22);
            this.mnFile_Open.Text = "Open";
            this.mnFile_Open.Click += new System.EventHandler(this.mnFile_Open_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(149, 6);
            // 
            // mnFile_Close
            // 
            this.mnFile_Close.Name = "mnFile_Close";
            this.mnFile_Close.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.mnFile_Close.Size = new System.Drawing.Size(152, 22);
            this.mnFile_Close.Text = "Close";
            this.mnFile_Close.Click += new System.EventHandler(this.mnFile_Close_Click);
            // 
            // mnFile_Exit
            // 
            this.mnFile_Exit.Name = "mnFile_Exit";
            this.mnFile_Exit.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X;
            this.mnFile_Exit.Size = new System.Drawing.Size(152, 22);
            this.mnFile_Exit.Text = "Exit";
            this.mnFile_Exit.Click += new System.EventHandler(this.mnFile_Exit_Click);
            // 
            // graphicToolStripMenuItem
            // 
            this.graphicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mn2PNG,
            this.mn2WMF,
            this.mn2EMF});
            this.graphicToolStripMenuItem.Name = "graphicToolStripMenuItem";
            this.graphicToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.graphicToolStripMenuItem.Text = "Graphic";
            // 
            // mn2PNG
            // 
            this.mn2PNG.Name = "mn2PNG";
            this.mn2PNG.Size = new System.Drawing.Size(152, 22);
            this.mn2PNG.Text = "To PNG file";
            this.mn2PNG.Click += new System.EventHandler(this.mn2PNG_Click);
            // 
            // mn2WMF
            // 
            this.mn2WMF.Name = "mn2WMF";
            this.mn2WMF.Size = new System.Drawing.Size(152, 22);
            this.mn2WMF.Text = "To WMF file";
            this.mn2WMF.Click += new System.EventHandler(this.mn2WMF_Click);
            // 
            // mn2EMF
            // 
            this.mn2EMF.Name = "mn2EMF";
            this.mn2EMF.Size = new System.Drawing.Size(152, 22);
            this.mn2EMF.Text = "To EMF file";
            this.mn2EMF.Click += new System.EventHandler(this.mn2EMF_Click);
            // 
            // mnPlugIn
            // 
            this.mnPlugIn.Name = "mnPlugIn";
            this.mnPlugIn.Size = new System.Drawing.Size(53, 20);
            this.mnPlugIn.Text = "Plugin";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAbout});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // mnAbout
            // 
            this.mnAbout.Name = "mnAbout";
            this.mnAbout.Size = new System.Drawing.Size(152, 22);
            this.mnAbout.Text = "About";
            this.mnAbout.Click += new System.EventHandler(this.mnAbout_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 459);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "ELVONIA ER Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnFile_New;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnFile_Save;
        private System.Windows.Forms.ToolStripMenuItem mnFile_SaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnFile_Open;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnFile_Close;
        private System.Windows.Forms.ToolStripMenuItem mnFile_Exit;
        private System.Windows.Forms.ToolStripMenuItem graphicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mn2PNG;
        private System.Windows.Forms.ToolStripMenuItem mn2WMF;
        private System.Windows.Forms.ToolStripMenuItem mnPlugIn;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnAbout;
        private System.Windows.Forms.ToolStripMenuItem mn2EMF;
    }
}
