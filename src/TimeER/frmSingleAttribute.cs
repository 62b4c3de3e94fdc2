/*
 * Adds a Timestamp drop-down to the single-attribute form, offering only None, VT, TT and BT. On
 * load it selects None and then shows the Timestamp of the static singleAttribute if one is set.
 * Typed keys are ignored, and unknown text reverts to None on validation. UpdateMore requires a
 * timeerSingleAttribute and stores null for None or the chosen text otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanreVo.CShape;
using lanreVo.AForm;
using lanreVo.Shape;

namespace lanreVo.TimeER
{
	public class frmSingleAttribute : lanreVo.AForm.frmSingleAttribute
	{
		private Label label4;
		private ComboBox cmbTime;
	
		private IContainer components = null;
		public frmSingleAttribute() 
		{
			InitializeComponent();
		}
		public frmSingleAttribute(CShape.EntityRelationship er): base (er)
		{
			InitializeComponent();
		}
		public override void UpdateMore(ref erSingleAttribute attribute)
		{
			timeerSingleAttribute timeAttribute = (timeerSingleAttribute)attribute;
			// Index 0 is None and is stored as null; selecting BT stores "BT".
			if (cmbTime.SelectedIndex == 0) 
				timeAttribute.Timestamp = null;
			else
				timeAttribute.Timestamp = cmbTime.Text;
		}
		private void frmSingleAttribute_Load(object sender, EventArgs e)
		{
			cmbTime.Items.Clear();
			cmbTime.Items.AddRange(new string[] { "None", "VT" ,"TT", "BT" });
			cmbTime.SelectedIndex = 0;
			if (frmSingleAttribute.singleAttribute != null)
			{
				timeerSingleAttribute timeAttribute = (timeerSingleAttribute)singleAttribute;
				// A stored value outside these four options, such as LS, is not in this list.
				if (timeAttribute.Timestamp != null) cmbTime.Text = timeAttribute.Timestamp;
			}
		}

		private void cmbTime_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking each key press as handled stops typing into the box.
			e.Handled = true;
		}

		private void cmbTime_Validating(object sender, CancelEventArgs e)
		{
			// Text with no matching item falls back to index 0, which is None.
			if (cmbTime.Items.IndexOf(cmbTime.Text) == -1) cmbTime.SelectedIndex = 0;
		}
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
            this.label4 = new System.Windows.Forms.Label();
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 131);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(73, 128);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(44, 164);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(161, 164);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Timestamp:";
            // 
            // cmbTime
            // 
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(73, 97);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(66, 21);
            this.cmbTime.TabIndex = 13;
            this.cmbTime.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTime_Validating);
            this.cmbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTime_KeyPress);
            // 
            // frmSingleAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(277, 205);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTime);
            this.Name = "frmSingleAttribute";
            this.Load += new System.EventHandler(this.frmSingleAttribute_Load);
            this.Controls.SetChildIndex(this.cmbTime, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.chckIsKey, 0);
            this.Controls.SetChildIndex(this.chckNotNull, 0);
            this.Controls.SetChildIndex(this.cmbRefType, 0);
            this.Controls.SetChildIndex(this.btOK, 0);
            this.Controls.SetChildIndex(this.btCancel, 0);
            this.Controls.SetChildIndex(this.chckValueType, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
