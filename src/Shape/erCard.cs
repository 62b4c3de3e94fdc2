/*
 * A label shape holding a role name plus Min and Max strings, linked to an erPoint and an owning
 * MainShape. Its outline is the ellipse inscribed in its box. ToString renders the text as
 * role(min,max), or (min,max) when no role name is set. Setting RoleName, Min or Max clears
 * FirstDraw, which outside code reads and sets.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace lanreVo.Shape
{
    public class erCard : TaggedShape
    {
        public static Font TextFont = new System.Drawing.Font("Palatino Linotype", 12f, System.Drawing.FontStyle.Regular);

        //Attributes

        #region Attributes

        private string _roleName = null;
        private string _min = null;
        private string _max = null;
        private erPoint _myPoint = null;
        private MainShape _myOwner = null;
        /// <summary>
        /// Starts false; each text change puts it back to false.
        /// </summary>
        private bool _firstDraw = false;
        #endregion Attributes

        #region Process

        public string RoleName
        {
            get { return _roleName; }
            set { _roleName = value; _firstDraw = false;}
        }

        public string Max
        {
            get { return _max; }
            set { _max = value; _firstDraw = false;}
        }

        public string Min
        {
            get { return _min; }
            set { _min = value; _firstDraw = false;}
        }

        public erPoint MyPoint
        {
            get { return _myPoint; }
            set { _myPoint = value; }
        }

        public MainShape MyOwner
        {
            get { return _myOwner; }
            set { _myOwner = value; }
        }

        public bool FirstDraw
        {
            get { return _firstDraw; }
            set { _firstDraw = value; }
        }

        #endregion Process

        #region ReImplement

        public override GraphicsPath GeneratePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(Location.X, Location.Y, Size.Width, Size.Height);
            return path;
        }

        public override string ToString()
        {
            // With Min "1", Max "n" and no role this yields "(1,n)". A null Min or Max
            // concatenates as empty, giving for example "(,n)".
            if (_roleName == null) return "(" + _min + "," + _max + ")";
            else return _roleName + "(" + _min + "," + _max + ")";
        }

        #endregion ReImplement

    }
}
