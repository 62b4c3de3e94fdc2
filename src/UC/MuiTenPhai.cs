/*
 * Arrow button whose override draws a right-pointing caret clipped to a circle.
 */
namespace lanreVo.UC
{
    public partial class MuiTenPhai : MuiTen
    {
        public MuiTenPhai()
        {
            InitializeComponent();
        }
    }
}
