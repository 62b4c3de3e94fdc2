/*
 * Adds a Timestamp drop-down to the weak-entity form, offering None, LS, TT and LT. Load selects
 * None and then shows the stored Timestamp when the static entity is set. Keystrokes are
 * discarded, and text outside the list reverts to None on validation. UpdateMore casts the weak
 * entity to timeerWeakEntity and writes null for None or the chosen text otherwise.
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
	public class frmWeakEntity : lanreVo.AForm.frmWeakEntity
	{
		private Label label3;
		private ComboBox cmbTime;


		
		
		
		private IContainer components = null;
		public frmWeakEntity()
		{
			InitializeComponent();
		}
		public frmWeakEntity(CShape.EntityRelationship er): base (er)
		{
			InitializeComponent();
		}
		
		public override void UpdateMore(ref erWeakEntity weakentity)
		{
			timeerWeakEntity timeweakentity = (timeerWeakEntity)weakentity;
			// None at index 0 becomes null; choosing LT stores "LT".
			if (cmbTime.SelectedIndex == 0) 
				timeweakentity.Timestamp = null;
			else
				timeweakentity.Timestamp = cmbTime.Text;
		}
		private void frmWeakEntity_Load(object sender, EventArgs e)
		{
			cmbTime.Items.Clear();
			cmbTime.Items.AddRange(new string[] { "None","LS",  "TT", "LT" });
			cmbTime.SelectedIndex = 0;
			if (frmWeakEntity.entity != null)
			{
				timeerWeakEntity timeweakentity = (timeerWeakEntity)entity;
				if (timeweakentity.Timestamp != null) cmbTime.Text = timeweakentity.Timestamp;
			}
		}

		private void cmbTime_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marking every key press as handled leaves selection from the list as the only way to
			// set a value.
			e.Handled = true;
		}

		private void cmbTime_Validating(object sender, CancelEventArgs e)
		{
			// Unmatched text, for example "VT", which is not offered here, resets the selection to
			// None.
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
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTime = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(218, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 65;
            this.label3.Text = "Timestamp:";
            // 
            // cmbTime
            // 
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(221, 183);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(63, 21);
            this.cmbTime.TabIndex = 66;
            this.cmbTime.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTime_Validating);
            this.cmbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTime_KeyPress);
            // 
            // frmWeakEntity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(493, 270);
            this.Controls.Add(this.cmbTime);
            this.Controls.Add(this.label3);
            this.Name = "frmWeakEntity";
            this.Load += new System.EventHandler(this.frmWeakEntity_Load);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.cmbTime, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
