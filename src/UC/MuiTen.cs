/*
 * A base button control that draws through a template step. Its Paint handler turns on
 * anti-aliasing, makes a 3-pixel blue pen and a white brush, and hands them to the virtual
 * TimeER_Paint, which each subclass overrides to draw its arrow. It then disposes both. Hover,
 * leave and mouse-down switch the back color among Plum, White and Violet.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace lanreVo.UC
{
    public abstract partial class MuiTen : UserControl
    {

        public MuiTen()
        {
            InitializeComponent();
            this.Paint += new PaintEventHandler(MuiTen_Paint);
        }

        /// <summary>
        /// Runs the same drawing on whatever Graphics the caller passes in.
        /// </summary>
        public void RePaint(object sender, PaintEventArgs e)
        {
            MuiTen_Paint(sender, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        private void MuiTen_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Blue, 3);
            Brush brush = new SolidBrush(Color.White);

            TimeER_Paint(g, pen, brush);
            // Disposed here, not in the subclasses, which only borrow them.
            pen.Dispose();
            brush.Dispose();

        }

        /// <summary>
        /// Empty here, so the base control draws nothing beyond its background.
        /// </summary>
        protected virtual void TimeER_Paint(Graphics g, Pen pen, Brush brush)
        {
        }

        private void MuiTen_MouseHover(object sender, EventArgs e)
        {
            this.BackColor = Color.Plum;
        }

        private void MuiTen_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        private void MuiTen_MouseDown(object sender, MouseEventArgs e)
        {
            this.BackColor = Color.Violet;
        }
    }
}
