// Stand-in add-in for the lanreVo ER editor, not a real product: it only lets the user choose
// which add-ins listed in PluginConfig.xml are loaded.
using System;
using lanreVo.IShape;
using lanreVo.Plugin;

namespace PluginManager
{
    /// <summary>
    /// Add-in "Plugin Manager". The host finds it as PluginManager.PlugIn and rebuilds its
    /// Plugin menu after Show returns, because of this Name.
    /// </summary>
    public class PlugIn : ITimeERAddin
    {
        #region bien thanh vien

        private string _name = "Plugin Manager";
        private ITimeERApp _host;

        #endregion

        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Setting the host registers the add-in, which adds its menu item.
        /// </summary>
        public ITimeERApp Host
        {
            get { return _host; }
            set
            {
                _host = value;
                _host.Register(this);
            }
        }

        /// <summary>
        /// The model data is not used: the dialog edits PluginConfig.xml only.
        /// </summary>
        public void Show(IData data)
        {
            frmPluginManager f = new frmPluginManager();
            f.ShowDialog();
        }
    }
}
