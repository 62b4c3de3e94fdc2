/*
 * Shows a fixed-size About dialog, centred on its parent, whose only content is a browser control.
 * On load the control is filled with a hard-coded HTML page describing the editor, so nothing is
 * navigated to.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace lanreVo
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // DocumentText is set in the Load handler, after InitializeComponent has created the
            // browser control. The page carries all its styling inline, in the body's style
            // attribute.
            webBrowser1.DocumentText = "<html><body style='font-family:Courier New; text-align:Justify;padding:6pt 6pt 6pt 6pt;margin:3pt;'>" +
                "<p>ELVONIA ER là phần mềm biên tập mô hình ER được phát triển bởi Trần Thị Mẫu (giảng viên " +
                "Khoa CNTT, Trường Đại học Ví Dụ), là sản phẩm của đề tài Sáng kiến cải tiến kỹ thuật cấp trường có mã số: 07/SK1-1216 được thực hiện trong năm 2016 tại Trường Đại học Ví Dụ.</p>" +
                "<p>Phần mềm được phát triển trên nền .NET Framework 2.0, có dung lượng nhỏ, khoảng 256KB. Phần mềm cho phép biên tập 03 loại mô hình ER: ER, EER và TimeER.</p>" +
                "<p>Mô hình ER kết quả đẹp, dễ chỉnh sửa. Mô hình ER được lưu trữ trong một file XML bình thường nên thuận tiện cho việc chia sẻ giữa các cá nhân. Hình ảnh về mô hình ER có thể được xuất ra file WMF để chèn vào các file báo cáo như Word, Power Point.</p>" +
                "</body></html>";
        }


    }

}
