// Stand-in add-in for the lanreVo ER editor, not a real product: a plain ER-to-relational
// mapping written with RelationalModel.Model.WriteToText.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lanreVo.IShape;
using lanreVo.Plugin;
using lanreVo.RelationalModel;
using lanreVo.Shape;

namespace RelationalExport
{
    /// <summary>
    /// Add-in "Relational Export": one relation per entity (its single attributes as fields, the
    /// Primary_Key attributes as primary key) and one per relationship (the owners' keys as fields
    /// with foreign keys to the owners' relations, then the relationship's own single attributes).
    /// </summary>
    public class PlugIn : ITimeERAddin
    {
        #region bien thanh vien

        private string _name = "Relational Export";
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
        /// data is null when no model is open. Model.WriteToText asks for the .txt file.
        /// </summary>
        public void Show(IData data)
        {
            if (data == null)
            {
                MessageBox.Show("Open a model to export.");
                return;
            }
            Model m = new Model();
            // quan he cua moi thuc the, de tim lai tu erCard.MyOwner
            Dictionary<MainShape, Relation> bang = new Dictionary<MainShape, Relation>();
            foreach (erEntity en in data.Entities)
            {
                Relation r = new Relation();
                r.Name = en.Text;
                foreach (erSingleAttribute a in en.SingleAttributes)
                {
                    Field f = ToField(a);
                    r.ListField.Add(f);
                    if (a.KeyType == "Primary_Key")
                        r.MyPrimaryKey.Add(f);
                }
                m.Add(r);
                bang.Add(en, r);
            }
            foreach (erRelationShip re in data.Relationships)
            {
                Relation r = new Relation();
                r.Name = re.Text;
                foreach (erCard c in re.Cards)
                {
                    // Only owners that are entities with a key can be referenced: a foreign key
                    // needs at least one field.
                    Relation owner;
                    if (!bang.TryGetValue(c.MyOwner, out owner) || owner.MyPrimaryKey.Count == 0)
                        continue;
                    // The role name (recursive relationships) or else the owner's name keeps the
                    // copied field names apart, e.g. "id_Student".
                    string endfix = string.IsNullOrEmpty(c.RoleName) ? owner.Name : c.RoleName;
                    ForeignKey fk = new ForeignKey();
                    fk.MyRelation = owner;
                    foreach (Field f in owner.MyPrimaryKey.Clone(endfix))
                    {
                        r.ListField.Add(f);
                        fk.Add(f);
                    }
                    r.MyForeignKey.Add(fk);
                }
                foreach (erSingleAttribute a in re.SingleAttributes)
                {
                    r.ListField.Add(ToField(a));
                }
                m.Add(r);
            }
            m.WriteToText("Database");
        }

        /// <summary>
        /// Field with the attribute's name and data type; key attributes are NOT NULL.
        /// </summary>
        private Field ToField(erSingleAttribute a)
        {
            Field f = new Field();
            f.Name = a.Text;
            f.Type = a.DataType;
            f.NotNull = a.NotNull || a.KeyType == "Primary_Key";
            return f;
        }
    }
}
