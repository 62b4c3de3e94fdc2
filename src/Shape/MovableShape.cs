/*
 * Base for movable diagram shapes. It stores position and size, and builds the outline lazily
 * through the subclass's GeneratePath, caching it in _path until Location or Size changes. Hit
 * tests and the focus-margin bounds read that cached path, while GetRegion and the center point
 * use Location and Size directly. Selected, IsViewing and SameViews are stored here but not used
 * by this class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace lanreVo.Shape
{
    public abstract class MovableShape
    {
        public static int FocusBorderSpace = 3;
        public static Color ViewingForeColor = System.Drawing.Color.Blue;

        private Point _location;

        private Size _size;
        private bool _selected = false;
        private bool _isViewing = false;
        private List<MovableShape> _sameViews = new List<MovableShape>();
        /// <summary>
        /// Null means stale: the next Path read calls GeneratePath and keeps the result until the
        /// next move or resize.
        /// </summary>
        private GraphicsPath _path = null;

        public abstract GraphicsPath GeneratePath();

        public Point Location
        {
            get { return _location; }
            set
            {
                _location = value;
                // Disposing and clearing the cached path makes the next Path read rebuild it at
                // the new position; without this, hit tests would use the old outline.
                _path?.Dispose();
                _path = null;
            }
        }

        public GraphicsPath Path
        {
            get
            {
                if (_path == null)
                {
                    RefreshPath();
                }

                return _path;
            }
        }

        public Size Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                // Same as in Location: a resize must dispose and clear the cached path.
                _path?.Dispose();
                _path = null;
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public bool IsViewing
        {
            get { return _isViewing; }
            set { _isViewing = value; }
        }

        public List<MovableShape> SameViews
        {
            get { return _sameViews; }
            set { _sameViews = value; }
        }

        private void RefreshPath()
        {
            _path = GeneratePath();
        }

        /// <summary>
        /// Built from the raw Location and Size, not from the path, so it carries no focus margin.
        /// </summary>
        public System.Drawing.Rectangle GetRegion()
        {
            return new System.Drawing.Rectangle(_location, _size);
        }

        /// <summary>
        /// For a 40×20 rectangle outline at (10,10) with the default margin of 3, this gives (7,7)
        /// and size 46×26.
        /// </summary>
        public System.Drawing.Rectangle GetExtendedRegion()
        {
            Rectangle bounds = Rectangle.Round(Path.GetBounds());
            bounds.Inflate(new Size(FocusBorderSpace, FocusBorderSpace));
            return bounds;
        }

        public bool HitTestPath(System.Drawing.Point point)
        {
            return Path.IsVisible(point);
        }

        /// <summary>
        /// Integer halves round down: at (0,0) with size 5×5 the center is (2,2).
        /// </summary>
        public System.Drawing.Point GetCenterPoint()
        {
            return new Point(Location.X + Size.Width / 2, Location.Y + Size.Height / 2);
        }

        protected MovableShape() { }
    }
}
