/*
 * Arrow button whose override draws an upward caret clipped to a circle.
 */
namespace lanreVo.UC
{
    public partial class MuiTenLen : MuiTen
    {
        public MuiTenLen()
        {
            InitializeComponent();
        }
    }
}
