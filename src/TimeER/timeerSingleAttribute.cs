/*
 * A single attribute with a Timestamp string; frmSingleAttribute writes null for None, otherwise
 * VT, TT or BT.
 */
using lanreVo.Shape;

namespace lanreVo.TimeER
{
    public class timeerSingleAttribute : erSingleAttribute, IHasTimestamp
    {
        private string _timestamp = null;

        public timeerSingleAttribute()
        {
        }

        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }
}
