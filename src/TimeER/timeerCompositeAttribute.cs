/*
 * A composite attribute that also carries a Timestamp string through IHasTimestamp; the value
 * starts as null.
 */
using lanreVo.Shape;

namespace lanreVo.TimeER
{
    public class timeerCompositeAttribute : erCompositeAttribute, IHasTimestamp
    {
        private string _timestamp = null;

        public timeerCompositeAttribute()
        {
        }

        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }
}
