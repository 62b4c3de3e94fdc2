using System.Drawing.Drawing2D;
using System.Drawing;
namespace lanreVo.UC
{
    partial class MuiTenPhai
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void TimeER_Paint(System.Drawing.Graphics g, System.Drawing.Pen pen, System.Drawing.Brush brush)
        {
            GraphicsPath vong = new GraphicsPath();
            vong.AddRectangle(new Rectangle(2, 2, this.Width - 4, this.Height - 4));
            g.DrawPath(pen, vong);

            vong.Reset();
            vong.AddEllipse(4, 4, this.Width - 8, this.Height - 8);

            GraphicsPath duongThang = new GraphicsPath();
            duongThang.AddLine(0, 0, this.Width-8, this.Height/2);
            duongThang.AddLine(this.Width-8, this.Height/2, 0, this.Height);

            g.SetClip(vong);
            g.DrawPath(pen, duongThang);
            vong.Dispose();
            duongThang.Dispose();
        }

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }

        #endregion
    }
}
