/*
 * Holds one plugin record and reads and writes records in an XML file with a Plugins root element.
 * Each Plugin element holds four children in this order: DllName, InterfaceName, Load and status.
 * The read methods pass the file path to XMLHelper.Select or Selects. Insert and Update change
 * XMLHelper.doc directly and then save it over tenFileXML, so doc must already hold that file's
 * content. Records are read by child position, not by element name.
 */
using System.Collections.Generic;
using lanreVo.XML;
using System.Windows.Forms;
using System.Xml;

namespace lanreVo.Plugin
{
    /// <summary>
    /// lưu trữ cac thong tin ve Plugin trong ctdl xml
    /// </summary>
    public class PluginInfo
    {
		#region bien thanh vien

		private string _dllName;
		private string _namesName;
		private string _load;
		private string _status;

		#endregion

		/// <summary>
		/// This path is static and shared by every instance. Until a constructor runs it is a bare
		/// file name, and each constructor replaces it with the same file under
		/// Application.StartupPath.
		/// </summary>
		public static string tenFileXML = "PluginConfig.xml";
		public string DllName
		{
			get { return _dllName; }
			set { _dllName = value; }
		}

		public string NamesName
		{
			get { return _namesName; }
			set { _namesName = value; }
		}

		public string Load
		{
			get { return _load; }
			set { _load = value; }
		}

		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}

		#region ham khoi tao
		public PluginInfo()
        {
            tenFileXML = Application.StartupPath + "\\PluginConfig.xml";
        }

        public PluginInfo(string dllname, string namesname, string load, string status)
        {
            tenFileXML = Application.StartupPath + "\\PluginConfig.xml";
            this._dllName = dllname;
            this._namesName = namesname;
            this._load = load;
            this._status = status;
        }
        #endregion

        #region nhung phuong thuc Insert, Delete, Select dua tren csdl XML
        public PluginInfo Select(string dllname)
        {
            // The name is placed inside double quotes in the XPath. Only the first Plugin whose
            // DllName text equals it is used, and null is returned when there is none.
            string xpath = "/Plugins/Plugin[DllName=\"" + dllname + "\"]";
            XmlNode nt = XMLHelper.Select(xpath, PluginInfo.tenFileXML);
            if (nt == null) return null;
            XmlNodeList nts = nt.ChildNodes;
            // Children 0 to 3 map to DllName, NamesName, Load and Status, in that order.
            return new PluginInfo(nts[0].InnerText, nts[1].InnerText, nts[2].InnerText, nts[3].InnerText );
        }

        public List<PluginInfo> SelectAll ()
        {
            
            // Takes every child of Plugins, whatever its element name, and each one must have at
            // least four child nodes.
            XmlNodeList nts = XMLHelper.Selects ("/Plugins/*", PluginInfo.tenFileXML);
            List<PluginInfo> kq = new List<PluginInfo>();
            for (int i = 0; i < nts.Count; i++)
            {
                XmlNodeList _nts = nts[i].ChildNodes ;
                kq.Add(new PluginInfo(_nts[0].InnerText, _nts[1].InnerText, _nts[2].InnerText, _nts[3].InnerText));
            }
            return kq;
        }

        public  List<PluginInfo> SelectedItem()
        {

            // Only records whose Load text is exactly Yes are returned; the match is
            // case-sensitive.
            XmlNodeList nts = XMLHelper.Selects ("/Plugins/Plugin[Load='Yes']", PluginInfo.tenFileXML);
            List<PluginInfo> kq = new List<PluginInfo>();
            for (int i = 0; i < nts.Count; i++)
            {
                XmlNodeList _nts = nts[i].ChildNodes;
                kq.Add(new PluginInfo(_nts[0].InnerText, _nts[1].InnerText, _nts[2].InnerText, _nts[3].InnerText));
            }
            return kq;
        }

        public bool Insert(PluginInfo pi)
        {
            try
            {
                // The elements are created from XMLHelper.doc so they can be appended to it, and
                // their order matches the positions the readers expect.
                XmlNode nt1 = XMLHelper.doc.CreateElement("Plugin");

                XmlNode nt = XMLHelper.doc.CreateElement("DllName");
                nt.InnerText = pi.DllName;
                nt1.AppendChild(nt);

                nt = XMLHelper.doc.CreateElement("InterfaceName");
                nt.InnerText = pi.NamesName;
                nt1.AppendChild(nt);

                nt = XMLHelper.doc.CreateElement("Load");
                nt.InnerText = pi.Load;
                nt1.AppendChild(nt);

                nt = XMLHelper.doc.CreateElement("status");
                nt.InnerText = pi.Status;
                nt1.AppendChild(nt);

                // The new record goes at the end of Plugins without any check for an existing
                // DllName, so a name can appear twice; Select then returns the first one.
                XMLHelper.doc.SelectSingleNode("/Plugins").AppendChild(nt1);

                XMLHelper.doc.Save(PluginInfo.tenFileXML);
                return true;
            }
            catch { return false; }
        }

        public bool Delete(string dllname)
        {
            try
            {
                // Removes the records whose DllName matches; any exception turns into false.
                string xpath = "/Plugins/Plugin[DllName='" + dllname + "']";
                XMLHelper.Delete(xpath, PluginInfo.tenFileXML);
                return true;
            }
            catch { return false; }
        }

        public bool DeleteAll()
        {
            try
            {
                // Matches every child of Plugins, which empties the list.
                string xpath = "/Plugins/*";
                XMLHelper.Delete(xpath, PluginInfo.tenFileXML);
                return true;
            }
            catch { return false; }
        }
        public bool Update(PluginInfo pi)
        {
            try
            {
                // DllName is the lookup key, so child 0 is rewritten with the same value. If no
                // record matches, the null node throws and the method returns false.
                string xpath = "/Plugins/Plugin[DllName='" + pi.DllName + "']";
                XmlNode nt1 = XMLHelper.doc.SelectSingleNode(xpath);
                XmlNode nt = nt1.ChildNodes[0];
                nt.InnerText = pi.DllName;
                nt = nt1.ChildNodes[1];
                nt.InnerText = pi.NamesName;
                nt = nt1.ChildNodes[2];
                nt.InnerText = pi.Load;
                nt = nt1.ChildNodes[3];
                nt.InnerText = pi.Status;
                XMLHelper.doc.Save(PluginInfo.tenFileXML);
                return true;
            }
            catch { return false; }
        }
        #endregion
    }
}
