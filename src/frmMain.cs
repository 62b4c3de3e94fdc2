/*
 * Main editor window that holds at most one open entity-relationship model in er and runs its life
 * cycle from the File menu: creating, opening, saving, saving under a new path and closing. A type
 * string picks which of three EntityRelationship classes is built. That string comes from
 * frmTypeER for a new model, or from the type attribute of the XML root /model when opening or
 * saving as. On-screen painting and all three Graphic exports draw the model with the same
 * er.Paint then gm.Render pair. Plugins listed by pluginConfig are loaded from the Plugins folder
 * into ipis and opened from the Plugin menu, where each receives the model's data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using lanreVo.XML;
using System.Xml;
using lanreVo.CShape;
using lanreVo.TimeER;
using lanreVo.Shape;
using lanreVo.Plugin;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using lanreVo.AForm;
using System.Drawing.Imaging;



namespace lanreVo
{
    public partial class frmMain : frmBaseMainForm, ITimeERApp
    {
        /// <summary>
        /// The open model, or null when none is open; painting, saving, closing and the exports
        /// check it before use.
        /// </summary>
        private CShape.EntityRelationship er = null;
        /// <summary>
        /// Plugin instances created by LoadPlug, looked up by Name when a Plugin menu item is
        /// clicked.
        /// </summary>
        private List<ITimeERAddin> ipis = new List<ITimeERAddin>();
        /// <summary>
        /// Supplies the selected plugin list; each entry gives a DLL file name and a namespace from
        /// which the class name is built.
        /// </summary>
        private PluginInfo pluginConfig = new PluginInfo();
        public frmMain()
        {
            
            // The container is built here rather than in the designer file, and the same instance
            // is handed to MyConponent, so both refer to one container.
            components = new System.ComponentModel.Container();
            MyConponent = components;

            InitializeComponent();
            this.CenterToScreen();
            // Paint is wired in code, not in the designer file, so this line is the only hookup
            // for frmMain_Paint.
            Paint += new PaintEventHandler(frmMain_Paint);
        }

        void frmMain_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // With no model open, nothing is drawn over the form's default background.
            if (er != null)
            {
                // A light-grey cross hatch on white gives a grid background over Width by Height,
                // the form's outer size, which covers the whole client area.
                HatchBrush b = new HatchBrush(HatchStyle.Cross,
                    Color.FromArgb(240, 240, 240), Color.White);
                g.FillRectangle(b, 0, 0, Width, Height);
                b.Dispose();
                // The model is painted first and gm.Render is called after it on the same
                // Graphics, so whatever gm.Render draws lands above the model.
                er.Paint(g);
                gm.Render(g);
            }
        }


        /// <summary>
        /// The three menu overrides forward to the model, then set gm.Parent to null and clear the
        /// selection. They use er without a null check, so a model must be open, which HasER
        /// reports.
        /// </summary>
        protected override void ShowMainMenu(Point p)
        {
            er.ShowAddMenu(p);
            gm.Parent = null;
            ClearSelectedShape();
        }
        protected override void ShowEditMenu(Shape.HasMenuShape ms, Point p)
        {
            er.ShowEditMenu(ms, p);
            gm.Parent = null;
            ClearSelectedShape();
        }
        protected override void ShowAddMenu(Shape.SizableShape ms, Point p)
        {
            // ms must also be a HasMenuShape; otherwise the cast throws InvalidCastException.
            er.ShowAddMenu((HasMenuShape)ms, p);
            gm.Parent = null;
            ClearSelectedShape();
        }
        protected override bool HasER()
        {
            return er != null;
        }

        private void mnFile_New_Click(object sender, EventArgs e)
        {
            // Cancelling either the type dialog or the file dialog leaves the current model
            // untouched.
            frmTypeER fer = new frmTypeER();
            if (fer.ShowDialog() == DialogResult.OK)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "File XML (*.xml)|*.xml";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Example: choosing EER and a.xml builds a lanreVo.EER.EntityRelationship
                    // bound to a.xml.
                    switch (fer.ERType)
                    {
                        case "ER":
                            er = new CShape.EntityRelationship(sfd.FileName,this);
                            break;
                        case "EER":
                            er = new lanreVo.EER.EntityRelationship(sfd.FileName,this);
                            break;
                        case "TimeER":
                            er = new lanreVo.TimeER.EntityRelationship(sfd.FileName,this);
                            break;
                        default:
                            break;
                    }
                    // CreateFile runs before LoadFromFile so that the load reads the file just
                    // written at the chosen path.
                    er.CreateFile();
                    er.LoadFromFile();
                }
            }
        }


        private void mnFile_Save_Click(object sender, EventArgs e)
        {
            if (er != null)
            {
                // The selection is cleared before saving, as in the save-as and export paths.
                ClearSelectedShape();
                er.SaveToFile();
            }
        }

        private void mnFile_SaveAs_Click(object sender, EventArgs e)
        {
            if (er != null)
            {
                ClearSelectedShape();
                // The current model is written to its own file first, and its type is later read
                // back from that same file.
                er.SaveToFile();
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "File XML (*.xml)|*.xml";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string path = sfd.FileName; //new location
                    // er.FileName still names the old file here, so the type has to be read before
                    // SaveAs and the rebuild.
                    XmlNode node = XMLHelper.Select("/model", er.FileName); //get old location
                    string type = node.Attributes["type"].Value;
                    er.SaveAs(path);
                    // The old model is reset and dropped, then rebuilt from the new path by the
                    // same type switch, so later saves write to the new file.
                    er.ResetModel();//reset previous value
                    //recreate er
                    er = null;
                    switch (type)
                    {
                        case "ER":
                            er = new CShape.EntityRelationship(path,this);
                            break;
                        case "EER":
                            er = new lanreVo.EER.EntityRelationship(path,this);
                            break;
                        case "TimeER":
                            er = new lanreVo.TimeER.EntityRelationship(path,this);
                            break;
                        default:
                            break;
                    }
                    er.LoadFromFile();
                }
            }
        }

        private void mnFile_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Filter = "File XML (*.xml)|*.xml";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the type attribute of the /model root is read here; the full load happens
                // in LoadFromFile.
                XmlNode node = XMLHelper.Select("/model", ofd.FileName);
                string type = node.Attributes["type"].Value;
                switch (type)
                {
                    case "ER":
                        er = new CShape.EntityRelationship(ofd.FileName, this);
                        break;
                    case "EER":
                        er = new lanreVo.EER.EntityRelationship(ofd.FileName, this);
                        break;
                    case "TimeER":
                        er = new lanreVo.TimeER.EntityRelationship(ofd.FileName, this);
                        break;
                    default:
                        // An unknown type returns early, leaving the previous model in er.
                        MessageBox.Show("Wrong format.");
                        return;
                }
                er.LoadFromFile();
            }
        }

        private void mnFile_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnFile_Close_Click(object sender, EventArgs e)
        {
            if (er != null)
            {
                // ResetModel is called before the reference is dropped; afterwards HasER is false
                // and painting skips the model.
                er.ResetModel();
                er = null;
            }
        }

        private void mn2WMF_Click(object sender, EventArgs e)
        {
            if (er != null)
            {
                // Each export first saves the model, sets gm.Parent to null and clears the
                // selection, the same steps the menu overrides take.
                er.SaveToFile();
                gm.Parent = null;
                ClearSelectedShape();
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "File WMF (*.wmf)|*.wmf";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The form's Graphics supplies the reference device context for the metafile.
                    // The handle is held until ReleaseHdc, and g is not drawn on in between.
                    Graphics g = this.CreateGraphics();
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    IntPtr hdc = g.GetHdc();
                    Metafile mf = new Metafile(sfd.FileName, hdc);
                    Graphics graphic = Graphics.FromImage(mf);
                    graphic.SmoothingMode = SmoothingMode.HighQuality;
                    if (er != null)
                    {
                        
                        er.Paint(graphic);
                        gm.Render(graphic);
                    }
                    // Disposal order matters: the recording Graphics is disposed before the
                    // metafile so its records are flushed, and the hdc is released before g is
                    // disposed.
                    graphic.Dispose();
                    mf.Dispose();
                    g.ReleaseHdc(hdc);
                    g.Dispose();
                    
                }
            }
            else MessageBox.Show("Choose a model to produce.");
        }

        private void mn2PNG_Click(object sender, EventArgs e)
        {
            if (er != null)
            {
                er.SaveToFile();
                gm.Parent = null;
                ClearSelectedShape();
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "File PNG (*.png)|*.png";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    Graphics g = this.CreateGraphics();
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    IntPtr hdc = g.GetHdc();
                    // The drawing is recorded into a temporary metafile beside the target, e.g.
                    // d.png gives d.png.wmf. That file is deleted after the PNG is written.
                    string wmfPath = sfd.FileName + ".wmf";
                    Metafile mf = new Metafile(wmfPath, hdc);
                    Graphics graphic = Graphics.FromImage(mf);
                    if (er != null)
                    {
                        er.Paint(graphic);
                        gm.Render(graphic);
                    }
                    graphic.ResetTransform();
                    // The recording Graphics is disposed before mf.Save so the metafile is
                    // complete when it is rendered to PNG.
                    graphic.Dispose();
                    mf.Save(sfd.FileName, ImageFormat.Png);
                    mf.Dispose();
                    g.ReleaseHdc(hdc);
                    g.Dispose();
                    File.Delete(wmfPath);
                }
            }
            else MessageBox.Show("Choose a model to produce.");
        }

        private void mn2EMF_Click(object sender, EventArgs e)
        {
            if (er != null)
            {
                er.SaveToFile();
                gm.Parent = null;
                ClearSelectedShape();
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "File EMF (*.emf)|*.emf";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    Graphics g = this.CreateGraphics();
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    IntPtr hdc = g.GetHdc();
                    // Same steps as the WMF export; only the filter and the file the user picks
                    // differ.
                    Metafile mf = new Metafile(sfd.FileName, hdc);
                    Graphics graphic = Graphics.FromImage(mf);
                    graphic.SmoothingMode = SmoothingMode.HighQuality;
                    if (er != null)
                    {
                        er.Paint(graphic);
                        gm.Render(graphic);
                    }
                    graphic.Dispose();
                    mf.Dispose();
                    g.ReleaseHdc(hdc);
                    g.Dispose();

                }
            }
            else MessageBox.Show("Choose a model to produce.");
        }

        /// <summary>
        /// Adds a Plugin menu item titled with the add-in's Name and routed to NewLoad. It does not
        /// add to ipis, which LoadPlug fills, and it always returns true.
        /// </summary>
        public bool Register(ITimeERAddin ipi)
        {
            ToolStripItem t = new ToolStripMenuItem(ipi.Name);
            t.Click += new EventHandler(NewLoad);
            mnPlugIn.DropDownItems.Add(t);
            return true;

        }

        void NewLoad(object sender, EventArgs e)
        {
            // The clicked item's text is matched against plugin Names, which works because
            // Register titles each item with ipi.Name. The first match in ipis wins, and null
            // entries are skipped.
            ToolStripItem item = (ToolStripItem)sender;
            string n = item.Text;
            for (int i = 0; i < ipis.Count; i++)
            {
                if (ipis[i] != null)
                {
                    if (ipis[i].Name == n)
                    {
                        // The plugin receives the model's data, or null when no model is open.
                        if(er != null)
                            ipis[i].Show(er.GetData());
                        else
                            ipis[i].Show(null);
                        // After the plugin named Plugin Manager is shown, plugins are reloaded,
                        // which empties the menu and refills ipis.
                        if (ipis[i].Name == "Plugin Manager")
                            LoadPlug();
                        return;
                    }
                }
            }
        }


        private void frmMain_Load(object sender, EventArgs e)
        {
            // Plugins are loaded once at startup; later reloads come only through the Plugin
            // Manager branch in NewLoad.
            LoadPlug();
            
        }
        
        private void LoadPlug()
        {
            // The menu is emptied here, and this method adds no items itself; entries reappear
            // only through Register.
            mnPlugIn.DropDownItems.Clear();
            string s = Application.StartupPath + "\\Plugins";
            ipis.Clear();
            // Example: an entry with DllName X.dll and NamesName X loads StartupPath\Plugins\X.dll
            // and creates X.PlugIn. An empty list leaves no plugins loaded.
            List<PluginInfo> ls = pluginConfig.SelectedItem();
            for(int i=0;i< ls.Count;i++)
            {
                string filename = s + "\\" + ls[i].DllName;
                string className = ls[i].NamesName + ".PlugIn";
                Assembly myAssembly = Assembly.LoadFile(filename);
                ITimeERAddin pi = (ITimeERAddin)myAssembly.CreateInstance(className);
                // Host is set before the instance is stored, giving the plugin a reference back to
                // this form.
                pi.Host = this;
                ipis.Add(pi);
                
            }
        }

        private void mnAbout_Click(object sender, EventArgs e)
        {
            // Shown modally, so the editor is blocked until the About window closes.
            frmAbout f = new frmAbout();
            f.ShowDialog();
        }

    }
}
