/*
 * A control that paints a small table preview: a bold title row over three field rows, with field
 * names from F1 to F3 and type names beside them. A "#" mark sits before the first field and an
 * "N" after the last two types. Each paint measures the texts to place the columns, then resizes
 * the control to fit, so changes to the public fields show only at the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace lanreVo.UC
{
    public partial class MyTable : UserControl
    {
        /// <summary>
        /// Row height in pixels; each paint sets the control's height to myHeight rows of this
        /// height, title included.
        /// </summary>
        public static int myUH = 20;
        public static int myUW = 5;
        public string myName = "ABC";
        public string F1 = "Hoàng Minh";
        public string F2 = "Đỗ Quốc Bảo";
        public string F3 = "Phan Hữu Lộc";

        public int myHeight = 4;
        public int myWidth = 60;

        /// <summary>
        /// L1 is the fixed width of the "#" column. L2 and L3 are recomputed on each paint as the x
        /// positions where the type column and the "N" column start.
        /// </summary>
        public int L1 = 15;
        public int L2 = 20;
        public int L3 = 30;

        public MyTable()
        {
            InitializeComponent();
        }

        private void MyTable_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            Font f1 = new Font("Palatino Linotype", 12f, FontStyle.Bold);
            Font f2 = new Font("Palatino Linotype", 10f, FontStyle.Regular);

            SizeF size;
            size = g.MeasureString(F1, f2);
            L2 = (int) size.Width;
            size = g.MeasureString(F2, f2);
            if (L2 < size.Width)
                L2=(int) size.Width;
            size = g.MeasureString(F3, f2);
            if (L2 < size.Width)
                L2 = (int)size.Width;
            // L2 is now the widest field name plus L1: widths of 70, 82 and 90 give 90 + 15 = 105.
            L2 += L1;

            size = g.MeasureString("autonumber", f2);
            L3 = (int) size.Width;
            size = g.MeasureString("int", f2);
            if (L3 < size.Width)
                L3 = (int) size.Width;
            size = g.MeasureString("nvarchar(max)", f2);
            if (L3 < size.Width)
                L3 = (int)size.Width;
            // L3 adds the widest type string to L2. A widest type of 80 gives 185, so the control
            // becomes 205 wide and, with the default 4 rows of 20, 80 high.
            L3 += L2;

            this.Height = myHeight * myUH;
            this.Width = L3 + 20;

            StringFormat myStringCenter = new StringFormat();
            myStringCenter.LineAlignment = StringAlignment.Center;
            myStringCenter.Alignment = StringAlignment.Center;

            StringFormat myStringLeft = new StringFormat();
            myStringLeft.LineAlignment = StringAlignment.Center;
            myStringLeft.Alignment = StringAlignment.Near;

            Pen pen = new Pen(Color.Blue, 1);
            Brush brush = new SolidBrush(Color.Blue);

            // Subtracting one keeps the border inside the client area, whose last pixel column is
            // Width-1.
            g.DrawRectangle(pen, 0, 0, this.Width-1, this.Height-1);
            g.DrawString(myName, f1, brush, new RectangleF(0, 0, this.Width, myUH), myStringCenter);
            g.DrawString("#", f2, brush, new RectangleF(0, myUH, L1, myUH), myStringCenter);
            g.DrawString(F1, f2, brush, new RectangleF(L1, myUH, this.Width-L1, myUH), myStringLeft);
            g.DrawString(F2, f2, brush, new RectangleF(L1, myUH*2, this.Width - L1, myUH), myStringLeft);
            g.DrawString(F3, f2, brush, new RectangleF(L1, myUH*3, this.Width - L1, myUH), myStringLeft);

            g.DrawString("autonumber", f2, brush, new RectangleF(L2, myUH, this.Width - L2, myUH), myStringLeft);
            g.DrawString("int", f2, brush, new RectangleF(L2, myUH*2, this.Width - L2, myUH), myStringLeft);
            g.DrawString("nvarchar(max)", f2, brush, new RectangleF(L2, myUH*3, this.Width - L2, myUH), myStringLeft);

            // Only the second and third field rows get an "N"; the first, marked "#", has none.
            g.DrawString("N", f2, brush, new RectangleF(L3,myUH*2, this.Width - L3, myUH), myStringLeft);
            g.DrawString("N", f2, brush, new RectangleF(L3, myUH*3, this.Width - L3, myUH), myStringLeft);

            g.DrawLine(pen, 0, myUH, this.Width, myUH);
            pen.Dispose();
            brush.Dispose();
            myStringCenter.Dispose();
            myStringLeft.Dispose();
            f1.Dispose();
            f2.Dispose();

        }

        private void MyTable_MouseHover(object sender, EventArgs e)
        {
            this.BackColor = Color.Plum;
        }

        private void MyTable_MouseLeave(object sender, EventArgs e)
        {
            // Leaving restores Transparent, not the White used by MuiTen.
            this.BackColor = Color.Transparent;
        }
    }
}
