/*
 * Lets the user pick a column data type from DataType.asString and, for types in
 * DataType.asContainNumber, a length from 1 to 8000. The static type carries the starting value in
 * and the choice out. Load copies it into the controls, SetLength re-enables the length box and OK
 * after each selection change, and the OK click writes back before the OK DialogResult closes the
 * form.
 */
using lanreVo.CShape;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lanreVo.AForm
{
    /// <summary>
    /// Dialog for choosing a column data type and, for the types in DataType.asContainNumber, its
    /// length. The input and the result pass through the static type field.
    /// </summary>
    public class frmDataTypeForm : Form
    {
        private Label label1;
        private Label label2;
        public ComboBox cmbDataType;
        public NumericUpDown numLength;
        public Button btOK;
        public Button btCancel;
        private IContainer components = null;
        /// <summary>
        /// Set by the caller before showing the dialog; on OK it holds the chosen type, on Cancel
        /// it is left as it was.
        /// </summary>
        public static DataType type;

        public frmDataTypeForm()
        {
            InitializeComponent();
            // Filled once here, so the list is fixed for the life of the form.
            this.cmbDataType.Items.AddRange(DataType.asString);
        }

        #region Init

        /// <summary>
        /// Shows the current type; the form is reused, so this runs on every Load.
        /// </summary>
        void Init()
        {
            // IndexOf gives -1 for an unknown text, leaving no selection, so SetLength then
            // disables OK.
            this.cmbDataType.SelectedIndex = this.cmbDataType.Items.IndexOf(type.Text);
            // With -1 the box keeps its previous value, 50 on first use.
            if (type.Number != -1)
                this.numLength.Value = type.Number;
            SetLength();
        }

        /// <summary>
        /// The length can be set only for types that take one.
        /// </summary>
        void SetLength()
        {
            this.numLength.Enabled = Array.IndexOf(DataType.asContainNumber, this.cmbDataType.Text) != -1;
            this.btOK.Enabled = this.cmbDataType.SelectedIndex != -1;
        }

        #endregion

        #region Events

        private void frmDataTypeForm_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            Init();
        }

        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetLength();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Runs before the OK DialogResult closes the form.
            type.Text = this.cmbDataType.Text;
            // -1 means no length, so FullText has no parentheses.
            if (Array.IndexOf(DataType.asContainNumber, type.Text) != -1)
                type.Number = (int)this.numLength.Value;
            else
                type.Number = -1;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbDataType = new ComboBox();
            this.label2 = new Label();
            this.numLength = new NumericUpDown();
            this.btOK = new Button();
            this.btCancel = new Button();
            ((ISupportInitialize)(this.numLength)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "DataType:";
            // 
            // cmbDataType
            // 
            this.cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.Location = new Point(79, 12);
            this.cmbDataType.MaxDropDownItems = 12;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new Size(140, 21);
            this.cmbDataType.TabIndex = 1;
            this.cmbDataType.SelectedIndexChanged += new EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Length:";
            // 
            // numLength
            // 
            this.numLength.Location = new Point(79, 42);
            this.numLength.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.numLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLength.Name = "numLength";
            this.numLength.Size = new Size(70, 20);
            this.numLength.TabIndex = 3;
            this.numLength.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(35, 80);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 25);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(134, 80);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 25);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // frmDataTypeForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(244, 120);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.numLength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.label1);
            this.Name = "frmDataTypeForm";
            this.Text = "Data type";
            this.Load += new EventHandler(this.frmDataTypeForm_Load);
            ((ISupportInitialize)(this.numLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
