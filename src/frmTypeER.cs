/*
 * Modal dialog that lets the user pick one model kind from three radio buttons and exposes the
 * choice as ERType: ER, EER or TimeER.
 */
using System;

using System.Windows.Forms;

namespace lanreVo
{
    public partial class frmTypeER : Form
    {
        private string _eRType;

        public string ERType
        {
            get { return _eRType; }
            set { _eRType = value; }
        }

        public frmTypeER()
        {
            // Defaults to ER, matching rdbER, the radio button that starts checked.
            _eRType = "ER";
            InitializeComponent();
            CenterToScreen();
        }

        private void rdbER_CheckedChanged(object sender, EventArgs e)
        {
            _eRType = "ER";
        }

        private void rdbEER_CheckedChanged(object sender, EventArgs e)
        {
            _eRType = "EER";
        }

        private void rdbTimeER_CheckedChanged(object sender, EventArgs e)
        {
            _eRType = "TimeER";
        }
    }
}
