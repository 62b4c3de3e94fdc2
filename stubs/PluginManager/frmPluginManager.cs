// Stand-in add-in for the lanreVo ER editor, not a real product: the Plugin Manager's dialog.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lanreVo.Plugin;

namespace PluginManager
{
    /// <summary>
    /// Lists the entries of PluginConfig.xml; a checked entry is loaded (Load "Yes").
    /// OK saves each entry's choice, Cancel leaves the file as it is.
    /// </summary>
    public class frmPluginManager : Form
    {
        #region bien thanh vien

        private PluginInfo pluginConfig = new PluginInfo();
        private List<PluginInfo> plugins;

        #endregion

        public frmPluginManager()
        {
            InitializeComponent();
        }

        private void frmPluginManager_Load(object sender, EventArgs e)
        {
            this.CenterToScreen();
            Init();
        }

        /// <summary>
        /// Fills the list in the order of the file, checked when Load is "Yes".
        /// </summary>
        private void Init()
        {
            plugins = pluginConfig.SelectAll();
            clbPlugins.Items.Clear();
            for (int i = 0; i < plugins.Count; i++)
            {
                clbPlugins.Items.Add(plugins[i].DllName + " (" + plugins[i].NamesName + ")", plugins[i].Load == "Yes");
            }
        }

        /// <summary>
        /// PluginInfo.Update edits XMLHelper.doc, so the file is read again first: SelectAll loads
        /// PluginConfig.xml into that document.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            plugins = pluginConfig.SelectAll();
            for (int i = 0; i < plugins.Count; i++)
            {
                plugins[i].Load = clbPlugins.GetItemChecked(i) ? "Yes" : "No";
                pluginConfig.Update(plugins[i]);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region InitializeComponent

        private System.Windows.Forms.Label lblPlugins;
        private System.Windows.Forms.CheckedListBox clbPlugins;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        private void InitializeComponent()
        {
            this.lblPlugins = new System.Windows.Forms.Label();
            this.clbPlugins = new System.Windows.Forms.CheckedListBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPlugins
            // 
            this.lblPlugins.AutoSize = true;
            this.lblPlugins.Location = new System.Drawing.Point(12, 9);
            this.lblPlugins.Name = "lblPlugins";
            this.lblPlugins.Size = new System.Drawing.Size(160, 13);
            this.lblPlugins.TabIndex = 0;
            this.lblPlugins.Text = "Add-ins (checked = load):";
            // 
            // clbPlugins
            // 
            this.clbPlugins.CheckOnClick = true;
            this.clbPlugins.FormattingEnabled = true;
            this.clbPlugins.Location = new System.Drawing.Point(12, 30);
            this.clbPlugins.Name = "clbPlugins";
            this.clbPlugins.Size = new System.Drawing.Size(320, 139);
            this.clbPlugins.TabIndex = 1;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(176, 180);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(257, 180);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 25);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // frmPluginManager
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(344, 217);
            this.Controls.Add(this.lblPlugins);
            this.Controls.Add(this.clbPlugins);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPluginManager";
            this.ShowInTaskbar = false;
            this.Text = "Plugin Manager";
            this.Load += new System.EventHandler(this.frmPluginManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
