namespace lanreVo
{
    partial class MyDoHoa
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.myTable2 = new lanreVo.UC.MyTable();
            this.myTable1 = new lanreVo.UC.MyTable();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = global::lanreVo.Properties.Resources.c1;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 171);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(776, 282);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // myTable2
            // 
            this.myTable2.Location = new System.Drawing.Point(139, 117);
            this.myTable2.Name = "myTable2";
            this.myTable2.Size = new System.Drawing.Size(229, 80);
            this.myTable2.TabIndex = 1;
            // 
            // myTable1
            // 
            this.myTable1.BackColor = System.Drawing.Color.Transparent;
            this.myTable1.Location = new System.Drawing.Point(139, 223);
            this.myTable1.Name = "myTable1";
            this.myTable1.Size = new System.Drawing.Size(229, 80);
            this.myTable1.TabIndex = 0;
            // 
            // MyDoHoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 453);
            this.Controls.Add(this.myTable2);
            this.Controls.Add(this.myTable1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "MyDoHoa";
            this.Text = "MyDoHoa";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MyDoHoa_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private lanreVo.UC.MyTable myTable1;
        private lanreVo.UC.MyTable myTable2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
