using System.Drawing;
using System.Windows.Forms;
using lanreVo.UC;

namespace lanreVo
{
    public partial class MyDoHoa : Form
    {
        public MyDoHoa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new StringFormat, font and brush are made on every paint and disposed after drawing.
        /// Center alignment centres the text on the point (50, 20).
        /// </summary>
        private void MyDoHoa_Paint(object sender, PaintEventArgs e)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Graphics g = e.Graphics;
            Font font = new Font("Tahoma", 12);
            SolidBrush brush = new SolidBrush(Color.Red);
            g.DrawString("abc\ncd", font, brush,50, 20,sf);
            font.Dispose();
            brush.Dispose();
            sf.Dispose();
        }

       
    }
}
