/*
 * A key list written as @Unique Key# followed by the comma-joined field names.
 */
namespace lanreVo.RelationalModel
{
    public class UniqueKey : PrimaryKey 
    {
        public override string ToString()
        {
            return "@Unique Key#" + GetStringKey(); 
        }
    }
}
