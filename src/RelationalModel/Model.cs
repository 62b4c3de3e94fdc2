using System.Collections.Generic;
using System.Text;
using lanreVo.RelationalModel;
using System.IO;
using System.Windows.Forms;

namespace lanreVo.RelationalModel
{
    /// <summary>
    /// Ordered list of relations; the file keeps this order.
    /// </summary>
    public class Model : List<Relation>
    {
        /// <summary>
        /// ghi toan bo quan he to text
        /// </summary>
        /// <param name="databasename">ten database</param>
        public void WriteToText( string databasename )
        {
            // Nothing is written if the user cancels the dialog.
            SaveFileDialog sf = new SaveFileDialog();
            sf.DefaultExt = "txt";
            sf.Filter = "File TXT (*.txt)|*.txt";
            if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Passing false overwrites an existing file instead of appending.
                using (StreamWriter sw = new StreamWriter(sf.FileName, false, Encoding.UTF8))
                {
                    //dong dau tien la ten database
                    sw.WriteLine(databasename);
                    // The second line joins the relation names with '#', for example "A#B#C". An empty
                    // model writes a blank line.
                    if (Count > 0)
                        sw.Write(this[0].Name);
                    for (int i = 1; i < Count; i++)
                    {
                        sw.Write("#" + this[i].Name);
                    }
                    sw.WriteLine();
                    //duyet tung quan he va ghi no ra
                    for (int i = 0; i < Count; i++)
                    {
                        Relation r = this[i];
                        // Each relation is one @BeginR ... @EndR block holding the name, the fields,
                        // then the primary, unique and foreign keys. An empty primary key is skipped
                        // because GetStringKey needs a field.
                        sw.WriteLine("@BeginR");
                        sw.WriteLine(r.Name);
                        //ghi ra cac truong
                        for (int j = 0; j < r.ListField.Count; j++)
                        {
                            sw.WriteLine(r.ListField[j].ToString());
                        }
                        //ghi ra khoa chinh
                        if (r.MyPrimaryKey.Count>0)
                            sw.WriteLine(r.MyPrimaryKey.ToString());
                        //ghi ra cac khoa duy nhat
                        for (int j = 0; j < r.MyUniqueKey.Count; j++)
                        {
                            // Unique and foreign keys are written without an emptiness check, so each
                            // must hold at least one field.
                            sw.WriteLine(r.MyUniqueKey[j].ToString());
                        }
                        //ghi ra cac khoa ngoai
                        for (int j = 0; j < r.MyForeignKey.Count; j++)
                        {
                            sw.WriteLine(r.MyForeignKey[j].ToString());
                        }
                        sw.WriteLine("@EndR");
                    }
                }
            }
        }
    }
}
