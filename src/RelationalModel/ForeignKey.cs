/*
 * A key whose fields point to another relation. ToString writes @Foreign Key#a,b#TargetName and
 * needs MyRelation to be set and the key to be non-empty.
 */
namespace lanreVo.RelationalModel
{
    public class ForeignKey : PrimaryKey 
    {
        private Relation _myRelation;
        public Relation MyRelation
        {
            get { return _myRelation; }
            set { _myRelation = value; }
        }

        public override string ToString()
        {
            return "@Foreign Key#" + GetStringKey() + "#" + _myRelation.Name;
        }

        
    }
}
