namespace lanreVo
{
    partial class frmTypeER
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbTimeER = new System.Windows.Forms.RadioButton();
            this.rdbEER = new System.Windows.Forms.RadioButton();
            this.rdbER = new System.Windows.Forms.RadioButton();
            this.btOK = new System.Windows.Forms.Button();
            this.btBack = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbTimeER);
            this.groupBox1.Controls.Add(this.rdbEER);
            this.groupBox1.Controls.Add(this.rdbER);
            this.groupBox1.Location = new System.Drawing.Point(25, 14);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(400, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ER Type:";
            // 
            // rdbTimeER
            // 
            this.rdbTimeER.AutoSize = true;
            this.rdbTimeER.Location = new System.Drawing.Point(262, 27);
            this.rdbTimeER.Name = "rdbTimeER";
            this.rdbTimeER.Size = new System.Drawing.Size(131, 24);
            this.rdbTimeER.TabIndex = 2;
            this.rdbTimeER.Text = "TimeER model";
            this.rdbTimeER.UseVisualStyleBackColor = true;
            this.rdbTimeER.CheckedChanged += new System.EventHandler(this.rdbTimeER_CheckedChanged);
            // 
            // rdbEER
            // 
            this.rdbEER.AutoSize = true;
            this.rdbEER.Location = new System.Drawing.Point(131, 27);
            this.rdbEER.Name = "rdbEER";
            this.rdbEER.Size = new System.Drawing.Size(108, 24);
            this.rdbEER.TabIndex = 1;
            this.rdbEER.Text = "EER model";
            this.rdbEER.UseVisualStyleBackColor = true;
            this.rdbEER.CheckedChanged += new System.EventHandler(this.rdbEER_CheckedChanged);
            // 
            // rdbER
            // 
            this.rdbER.AutoSize = true;
            this.rdbER.Checked = true;
            this.rdbER.Location = new System.Drawing.Point(7, 27);
            this.rdbER.Name = "rdbER";
            this.rdbER.Size = new System.Drawing.Size(97, 24);
            this.rdbER.TabIndex = 0;
            this.rdbER.TabStop = true;
            this.rdbER.Text = "ER model";
            this.rdbER.UseVisualStyleBackColor = true;
            this.rdbER.CheckedChanged += new System.EventHandler(this.rdbER_CheckedChanged);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(127, 105);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 29);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btBack
            // 
            this.btBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btBack.Location = new System.Drawing.Point(251, 105);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(75, 29);
            this.btBack.TabIndex = 2;
            this.btBack.Text = "Back";
            this.btBack.UseVisualStyleBackColor = true;
            // 
            // frmTypeER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 156);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTypeER";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Type ER Model";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbER;
        private System.Windows.Forms.RadioButton rdbTimeER;
        private System.Windows.Forms.RadioButton rdbEER;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btBack;
    }
}
