/*
 * An entity that also carries a Timestamp string through IHasTimestamp; the value starts as null.
 */
using lanreVo.Shape;

namespace lanreVo.TimeER
{
    public class timeerEntity : erEntity, IHasTimestamp
    {
        private string _timestamp = null;

        public timeerEntity()
        {
        }

        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }
}
