/*
 * An ordered list of the Field objects that form a key. GetStringKey joins the field names with
 * commas. ToString adds the @Primary Key# prefix, and UniqueKey and ForeignKey replace that
 * prefix. Both Clone methods build new Field objects and leave the originals unchanged.
 */
using System;
using System.Collections.Generic;

namespace lanreVo.RelationalModel
{
    public class PrimaryKey : List<Field> 
    {
        public virtual string GetStringKey()
        {
            // The key must have at least one field, because this[0] throws on an empty list. For
            // example, fields Id and Code give "Id,Code".
            string s = this[0].Name;
            for (int i = 1; i < Count; i++)
            {
                s += "," + this[i].Name;
            }
            return s;
        }
        public override string ToString()
        {

            return "@Primary Key#" + GetStringKey();
        }
        /// <summary>
        /// nhan ban cac truong cua khoa, doi ten bang noi hau to
        /// </summary>
        /// <param name="endfix">hau to</param>
        /// <returns></returns>
        public List<Field> Clone(string endfix)
        {
            // Each copy keeps Type and NotNull, and its name becomes name_endfix; for example, Id
            // with endfix Order becomes Id_Order.
            List<Field> fs = new List<Field>();
            foreach (Field item in this)
            {
                Field f = new Field();
                f.Type = item.Type;
                f.NotNull = item.NotNull;
                f.Name = item.Name + "_" + endfix;
                fs.Add(f);
            }
            return fs;
        }

        /// <summary>
        /// The same copy, but the names are kept unchanged.
        /// </summary>
        public List<Field> Clone()
        {
            List<Field> fs = new List<Field>();
            foreach (Field item in this)
            {
                Field f = new Field();
                f.Type = item.Type;
                f.NotNull = item.NotNull;
                f.Name = item.Name;
                fs.Add(f);
            }
            return fs;
        }
    }
}
