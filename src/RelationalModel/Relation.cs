/*
 * A table in the relational model: a name, its fields, one primary key, and lists of unique and
 * foreign keys. Every collection starts empty rather than null. Model.WriteToText writes them in
 * that order between @BeginR and @EndR.
 */
using System.Collections.Generic;

namespace lanreVo.RelationalModel
{
    public class Relation
    {
        private string _name;
        private List<Field> _listField = new List<Field>();
        /// <summary>
        /// An empty primary key is allowed; WriteToText skips it when Count is zero, since
        /// GetStringKey would throw on it.
        /// </summary>
        private PrimaryKey _myPrimaryKey = new PrimaryKey ();
        private List<UniqueKey> _myUniqueKey = new List<UniqueKey>();
        private List<ForeignKey> _myForeignKey = new List<ForeignKey>();

        public List<Field> ListField
        {
            get { return _listField; }
            set { _listField = value; }
        }

        public PrimaryKey MyPrimaryKey
        {
            get { return _myPrimaryKey; }
            set { _myPrimaryKey = value; }
        }

        public List<UniqueKey> MyUniqueKey
        {
            get { return _myUniqueKey; }
            set { _myUniqueKey = value; }
        }

        public List<ForeignKey> MyForeignKey
        {
            get { return _myForeignKey; }
            set { _myForeignKey = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
