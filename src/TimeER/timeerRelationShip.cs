/*
 * A relationship with a Timestamp string; the relationship forms write null for None or the chosen
 * code.
 */
using lanreVo.Shape;

namespace lanreVo.TimeER
{
    public class timeerRelationShip : erRelationShip, IHasTimestamp
    {
        private string _timestamp = null;

        public timeerRelationShip()
        {
        }

        public string Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
    }
}
