/*
 * Arrow button whose override draws a left-pointing caret clipped to a circle.
 */
namespace lanreVo.UC
{
    public partial class MuiTenTrai : MuiTen
    {
        public MuiTenTrai()
        {
            InitializeComponent();
        }
    }
}
