/*
 * Arrow button whose override draws a downward caret clipped to a circle.
 */
namespace lanreVo.UC
{
    public partial class MuiTenXuong : MuiTen
    {
        public MuiTenXuong()
        {
            InitializeComponent();
        }
    }
}
