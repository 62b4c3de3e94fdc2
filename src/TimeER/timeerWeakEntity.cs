/*
 * A weak entity with a Timestamp string; frmWeakEntity writes null for None, otherwise LS, TT or
 * LT.
 */
using lanreVo.Shape;

namespace lanreVo.TimeER
{
    public class timeerWeakEntity : erWeakEntity, IHasTimestamp
    {
        private string _timestamp = null;

        public timeerWeakEntity()
        {
        }

        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }
}
