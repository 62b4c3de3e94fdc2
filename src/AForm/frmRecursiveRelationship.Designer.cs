namespace lanreVo.AForm
{
    partial class frmRecursiveRelationship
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.num1max = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.num1min = new System.Windows.Forms.NumericUpDown();
            this.txtRole1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.num2max = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.num2min = new System.Windows.Forms.NumericUpDown();
            this.txtRole2 = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.num1max)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.num1min)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.num2max)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.num2min)).BeginInit();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.txtRole1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(397, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Role 1:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Name:";
            this.groupBox3.Controls.Add(this.chk1);
            this.groupBox3.Controls.Add(this.num1max);
            this.groupBox3.Location = new System.Drawing.Point(257, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(128, 46);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "max:";
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(83, 18);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(34, 17);
            this.chk1.TabIndex = 1;
            this.chk1.Text = "N";
            this.chk1.UseVisualStyleBackColor = true;
            this.chk1.CheckedChanged += new System.EventHandler(this.chk1_CheckedChanged);
            this.num1max.Location = new System.Drawing.Point(6, 17);
            this.num1max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num1max.Name = "num1max";
            this.num1max.Size = new System.Drawing.Size(64, 20);
            this.num1max.TabIndex = 0;
            this.num1max.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num1max.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            this.groupBox4.Controls.Add(this.num1min);
            this.groupBox4.Location = new System.Drawing.Point(137, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(96, 46);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "min:";
            this.num1min.Location = new System.Drawing.Point(12, 17);
            this.num1min.Name = "num1min";
            this.num1min.Size = new System.Drawing.Size(64, 20);
            this.num1min.TabIndex = 0;
            this.num1min.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            this.txtRole1.Location = new System.Drawing.Point(4, 37);
            this.txtRole1.MaxLength = 50;
            this.txtRole1.Name = "txtRole1";
            this.txtRole1.Size = new System.Drawing.Size(125, 20);
            this.txtRole1.TabIndex = 27;
            this.txtRole1.TextChanged += new System.EventHandler(this.Text_Changed);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.txtRole2);
            this.groupBox2.Location = new System.Drawing.Point(12, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(397, 69);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Role 2:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Name:";
            this.groupBox5.Controls.Add(this.chk2);
            this.groupBox5.Controls.Add(this.num2max);
            this.groupBox5.Location = new System.Drawing.Point(256, 20);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(128, 41);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "max:";
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(83, 15);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(34, 17);
            this.chk2.TabIndex = 1;
            this.chk2.Text = "N";
            this.chk2.UseVisualStyleBackColor = true;
            this.chk2.CheckedChanged += new System.EventHandler(this.chk2_CheckedChanged);
            this.num2max.Location = new System.Drawing.Point(6, 15);
            this.num2max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num2max.Name = "num2max";
            this.num2max.Size = new System.Drawing.Size(64, 20);
            this.num2max.TabIndex = 0;
            this.num2max.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num2max.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            this.groupBox6.Controls.Add(this.num2min);
            this.groupBox6.Location = new System.Drawing.Point(134, 20);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(99, 41);
            this.groupBox6.TabIndex = 29;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "min:";
            this.num2min.Location = new System.Drawing.Point(15, 16);
            this.num2min.Name = "num2min";
            this.num2min.Size = new System.Drawing.Size(64, 20);
            this.num2min.TabIndex = 0;
            this.num2min.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            this.txtRole2.Location = new System.Drawing.Point(4, 36);
            this.txtRole2.MaxLength = 50;
            this.txtRole2.Name = "txtRole2";
            this.txtRole2.Size = new System.Drawing.Size(125, 20);
            this.txtRole2.TabIndex = 28;
            this.txtRole2.TextChanged += new System.EventHandler(this.Text_Changed);
            this.txtName.Location = new System.Drawing.Point(161, 184);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(161, 20);
            this.txtName.TabIndex = 37;
            this.txtName.TextChanged += new System.EventHandler(this.Text_Changed);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(117, 188);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Name:";
            this.lblText.Location = new System.Drawing.Point(15, 222);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(390, 23);
            this.lblText.TabIndex = 35;
            this.lblText.Text = "label5";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.Visible = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(236, 263);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 34;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.btOK.Enabled = false;
            this.btOK.Location = new System.Drawing.Point(107, 263);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 33;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 308);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmRecursiveRelationship";
            this.Text = "Recursive relationship";
            this.Load += new System.EventHandler(this.frmRecursiveRelationship_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.num1max)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.num1min)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.num2max)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.num2min)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.NumericUpDown num1max;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown num1min;
        private System.Windows.Forms.TextBox txtRole1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.NumericUpDown num2max;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown num2min;
        private System.Windows.Forms.TextBox txtRole2;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        public System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.Label label6;
    }
}
