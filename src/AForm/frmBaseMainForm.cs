/*
 * Turns mouse and arrow-key input into selection, dragging, resizing and panning of the shapes
 * kept in one list, and attaches a small menu shape to the selected shape. MouseDown picks an
 * action by hit-testing and records where the press happened. MouseMove applies that action until
 * MouseUp clears the flags. The resize hit spot, the click offsets, the last pointer position and
 * the current shape are fields shared by all three handlers. Menus and the panning permission come
 * from virtual hooks that do nothing here, so a subclass must override HasER and the Show methods
 * to enable them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using lanreVo.Shape;

namespace lanreVo.AForm
{
    public class frmBaseMainForm : Form
    {
        public List<MovableShape> Shapes
        {
            get { return shapes; }
            set { shapes = value; }
        }

        public MovableShape CurrentShape
        {
            get { return _currentShape; }
            set { _currentShape = value; }
        }

        private MovableShape _currentShape;

        /// <summary>
        /// The setter replaces the list, while the constructor adds gm only to the list created at
        /// construction.
        /// </summary>
        public IContainer MyConponent { get => _myConponent; set => _myConponent = value; }
        public Point CurrentPoint { get => _currentPoint; set => _currentPoint = value; }
        private bool isDragging = false;
        private bool isResizing = false;
        private bool isMoving = false;
        private int clickOffsetX;
        private int clickOffsetY;
        /// <summary>
        /// tx and ty hold the last pointer position while panning, and dx and dy hold the step
        /// since then.
        /// </summary>
        private int tx, ty, dx, dy;
        /// <summary>
        /// Written by the border hit test in MouseMove while hovering. MouseDown's own hit test
        /// writes to a local variable, so a resize uses the spot found on the last hover.
        /// </summary>
        private HitSpot resizingMode;
        List<MovableShape> shapes = new List<MovableShape>();
        /// <summary>
        /// Added to the list first, so HitTest checks it before any other shape.
        /// </summary>
        public GenericMenu gm = new GenericMenu();

        private IContainer _myConponent;
        private Point _currentPoint;

        public frmBaseMainForm()
        {
            Shapes.Add(gm);
            this.MouseDown += MyBaseForm_MouseDown;
            this.MouseUp += MyBaseForm_MouseUp;
            this.MouseMove += MyBaseForm_MouseMove;
            this.Paint += MyBaseForm_Paint;

            this.KeyUp += FrmBaseMainForm_KeyUp;
        }

        /// <summary>
        /// Each arrow key released nudges the selected shape by one pixel. Other keys change
        /// nothing but still trigger a repaint.
        /// </summary>
        private void FrmBaseMainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (_currentShape != null)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        MoveControl(_currentShape, 0, -1);
                        break;
                    case Keys.Left:
                        MoveControl(_currentShape, -1, 0);
                        break;
                    case Keys.Down:
                        MoveControl(_currentShape, 0, 1);
                        break;
                    case Keys.Right:
                        MoveControl(_currentShape, 1, 0);
                        break;

                }
                Invalidate();
            }
        }

        private void MyBaseForm_Paint(object sender, PaintEventArgs e)
        {
         
        }

        private void MyBaseForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Panning: every shape, including gm, moves by the pointer's step since the last
            // event. For example, going from (50,50) to (53,48) shifts all shapes by (3,-2).
            if (isMoving&&HasER())
            {

                dx = e.X - tx;
                dy = e.Y - ty;
                foreach (var s in shapes)
                {
                    MoveControl(s,dx,dy);
                }
                
                tx = e.X;
                ty = e.Y;
               
            }

            if (isDragging)
            {
                MoveDistance(_currentShape, e.X, e.Y);
            }

            else if (isResizing)
            {
                // Only SizableShape resizes, so other shapes end the handler here without the gm
                // update or the full repaint.
                if (!(_currentShape is SizableShape)) { return; }

                // The edge being dragged must stay more than 5 pixels from the opposite edge. This
                // keeps width and height positive.
                const int SizableShapeMargin = 5;
                // The old extended region is kept so the union with the new one repaints both the
                // vacated area and the covered area.
                Rectangle r = _currentShape.GetExtendedRegion();

                switch (resizingMode)
                {
                    case HitSpot.Top:
                    // TopRightCorner resizes vertically only, like Top. The bottom edge stays
                    // fixed: height = old bottom − new top.
                    case HitSpot.TopRightCorner:
                        if (e.Y < _currentShape.Location.Y + _currentShape.Size.Height - SizableShapeMargin)
                        {
                            _currentShape.Size = new Size(_currentShape.Size.Width, _currentShape.Location.Y +
                            _currentShape.Size.Height - (e.Y - clickOffsetY));
                            _currentShape.Location = new Point(_currentShape.Location.X, e.Y - clickOffsetY);
                        }
                        break;
                    case HitSpot.Bottom:
                        if (e.Y > _currentShape.Location.Y + SizableShapeMargin)
                        {
                            _currentShape.Size = new Size(_currentShape.Size.Width, e.Y - _currentShape.Location.Y);
                        }
                        break;
                    case HitSpot.Left:
                    // Left resizing keeps the right edge fixed. For example, with X=100, width 80
                    // and clickOffsetX 2, moving the pointer to 90 gives left 88 and width 92, and
                    // the right edge stays at 180.
                    case HitSpot.TopLeftCorner:
                    case HitSpot.BottomLeftCorner:
                        if (e.X < _currentShape.Location.X + _currentShape.Size.Width - SizableShapeMargin)
                        {
                            _currentShape.Size = new Size(_currentShape.Location.X + _currentShape.Size.Width
                            - (e.X - clickOffsetX), _currentShape.Size.Height);
                            _currentShape.Location = new Point(e.X - clickOffsetX, _currentShape.Location.Y);
                        }
                        break;
                    case HitSpot.Right:
                        // For example, with Location.X 100, a pointer at 160 sets the width to 60,
                        // because 160 > 105.
                        if (e.X > _currentShape.Location.X + SizableShapeMargin)
                        {
                            _currentShape.Size = new Size(e.X - _currentShape.Location.X, _currentShape.Size.Height);
                        }
                        break;
                    case HitSpot.BottomRightCorner:
                        if (e.Y > _currentShape.Location.Y + SizableShapeMargin)
                        {
                            _currentShape.Size = new Size(_currentShape.Size.Width, e.Y - _currentShape.Location.Y);
                        }
                        if (e.X > _currentShape.Location.X + SizableShapeMargin)
                        {
                            _currentShape.Size = new Size(e.X - _currentShape.Location.X, _currentShape.Size.Height);
                        }
                        break;
                }

                Rectangle newSelection = _currentShape.GetExtendedRegion();
                Invalidate(Rectangle.Union(r, newSelection));
            }
            else
            {
                // Hovering over the selected shape's focus border sets the cursor to match the
                // spot, and stores that spot in resizingMode for the next press.
                if (_currentShape!=null&&_currentShape.Selected && (_currentShape is SizableShape)
                && ((SizableShape)_currentShape).HitTestFocusBorder(new Point(e.X, e.Y), out resizingMode))
                {
                    switch (resizingMode)
                    {
                        case HitSpot.Top:
                        case HitSpot.Bottom:
                        case HitSpot.TopRightCorner:
                            Cursor = Cursors.SizeNS;
                            break;
                        case HitSpot.Left:
                        case HitSpot.Right:
                        case HitSpot.TopLeftCorner:
                        case HitSpot.BottomLeftCorner:
                            Cursor = Cursors.SizeWE;
                            break;
                        case HitSpot.BottomRightCorner:
                            Cursor = Cursors.SizeNWSE;
                            break;
                        default:
                            Cursor = Cursors.Arrow;
                            break;
                    }
                }
                else
                {
                    Cursor = Cursors.Arrow;
                }
            }

            // Keeps gm at the selected shape's top-right corner, 10 pixels in from its right edge,
            // as the shape moves or resizes.
            if(_currentShape is HasMenuShape)
            {
                if(!( _currentShape is erIdRelationShip || _currentShape is SymbolShape || _currentShape is erSingleAttribute))
                {
                    gm.Parent = (SizableShape)_currentShape;
                    gm.Location = new Point(_currentShape.Location.X + _currentShape.Size.Width - 10, _currentShape.Location.Y);
                }
                   
            }

            Invalidate();
        }

        /// <summary>
        /// Every gesture ends here. Releasing on gm shows the add menu for the shape gm was
        /// attached to.
        /// </summary>
        private void MyBaseForm_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
            isResizing = false;
            isMoving = false;

            // Attribute and identifying-relationship shapes get no menu, so gm is detached from
            // them.
            if (_currentShape is SizableShape)
            {
                if (!(_currentShape is erIdRelationShip || _currentShape is erSingleAttribute))
                {
                    gm.Parent = (SizableShape)_currentShape;
                    gm.Location = new Point(_currentShape.Location.X + _currentShape.Size.Width - 10, _currentShape.Location.Y);
                }
                else
                    gm.Parent = null;
                   

            }
            else if (_currentShape is GenericMenu&&HasER())
            {
                SizableShape ms = gm.Parent;
                ClearSelectedShape();
                // Moves gm off the visible area after it has been used.
                gm.Location = new Point(-100, -100);

                _currentPoint = new Point(e.X, e.Y);
                ShowAddMenu(ms, _currentPoint);
                
            }
            else {
                gm.Parent = null;
            }

            Invalidate();
        }

        /// <summary>
        /// tx and ty are recorded on every press so the first panning step is measured from here.
        /// </summary>
        private void MyBaseForm_MouseDown(object sender, MouseEventArgs e)
        {
            tx = e.X;
            ty = e.Y;
            HitSpot resizing;

            // A press on the selected shape's focus border starts a resize without changing the
            // selection. gm itself is never resized.
            if (_currentShape != null && _currentShape.Selected && (_currentShape is SizableShape)
                && ((SizableShape)_currentShape).HitTestFocusBorder(new Point(e.X, e.Y), out resizing))
            {
                isMoving = false;
                if (!(_currentShape is GenericMenu))
                {
                    clickOffsetX = e.X - _currentShape.Location.X;
                    clickOffsetY = e.Y - _currentShape.Location.Y;
                    isResizing = true;
                }

               
            }
            else
            {
                // Otherwise the selection is cleared and the first shape in list order under the
                // pointer becomes current, or null if there is none.
                ClearSelectedShape();
                _currentShape = HitTest(new Point(e.X, e.Y));
                if (_currentShape == null)
                {
                    // On empty space, a right click opens the main menu (only when HasER is true),
                    // and a left click starts panning.
                    if (e.Button == MouseButtons.Right&&HasER())
                    {
                        _currentPoint = new Point(e.X, e.Y);
                        ShowMainMenu(_currentPoint);
                    }
                    else if (e.Button == MouseButtons.Left)
                    {
                        isMoving = true;
                    }
                }
                else
                {
                    isMoving = false;
                    _currentShape.Selected = true;
                    Invalidate(_currentShape.GetExtendedRegion());
                    // Identifying relationships never get an edit menu, even though they may carry
                    // one.
                    if (e.Button == MouseButtons.Right && HasER() && _currentShape is HasMenuShape && !(_currentShape is erIdRelationShip))
                    {
                        _currentPoint = new Point(e.X, e.Y);
                        ShowEditMenu((HasMenuShape)_currentShape, _currentPoint);

                    }
                    else if (e.Button == MouseButtons.Left)
                    {
                        // The offset is the grab point inside the shape. MoveDistance subtracts it
                        // so the shape does not jump to the pointer.
                        clickOffsetX = e.X - _currentShape.Location.X;
                        clickOffsetY = e.Y - _currentShape.Location.Y;
                        isDragging = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the shape by a relative step and repaints only the union of its old and new
        /// regions.
        /// </summary>
        private void MoveControl(MovableShape s, int x, int y)
        {
            Rectangle r = s.GetRegion();
            s.Location = new Point(s.Location.X + x, s.Location.Y + y);
            Invalidate(Rectangle.Union(r, s.GetRegion()));
        }

        /// <summary>
        /// Moves a shape by a relative step and first moves the shapes in its SameMoves list the
        /// same way. The call is recursive, so their own followers move too.
        /// </summary>
        private void MoveDistances(SizableShape s, int x, int y)
        {
            if (s is IShape.IHasSingleAttribute ss)
            {
                foreach (SizableShape attr in ss.SameMoves)
                    MoveDistances(attr, x, y);
            }
            Rectangle r = s.GetRegion();

            s.Location = new Point(s.Location.X + x, s.Location.Y + y);
            Invalidate(Rectangle.Union(r, s.GetRegion()));
        }

        /// <summary>
        /// The first match in list order wins, and it is also marked as viewing together with its
        /// SameViews shapes.
        /// </summary>
        private MovableShape HitTest(Point point)
        {
            foreach (MovableShape s in shapes)
                if (s.HitTestPath(point))
                {
                    SetViews(s, true);
                    return s;

                }
            return null;
        }

        /// <summary>
        /// Moves s by absolute pointer position, keeping the grab offset. Followers move by the
        /// delta. For example, with the shape at (100,50), offset (10,10) and the pointer at
        /// (130,65), the new location is (120,55) and followers move by (20,5).
        /// </summary>
        private void MoveDistance(MovableShape s, int x, int y)
        {
            int dx = x - clickOffsetX - s.Location.X;
            int dy = y - clickOffsetY - s.Location.Y;
            if (s is IShape.IHasSingleAttribute ss)
            {
                foreach (SizableShape attr in ss.SameMoves)
                    MoveDistances(attr, dx, dy);
            }

            Rectangle r = s.GetExtendedRegion();
            s.Location = new Point(x - clickOffsetX, y - clickOffsetY);
            this.Invalidate(Rectangle.Union(r, s.GetExtendedRegion()));



        }

        /// <summary>
        /// Sets the viewing flag on a shape and on every shape linked in its SameViews.
        /// </summary>
        private void SetViews(MovableShape s, bool view)
        {
            foreach (MovableShape r in s.SameViews)
                r.IsViewing = view;
            s.IsViewing = view;
        }

        /// <summary>
        /// Reverses what HitTest and MouseDown set on the current shape, then forgets it.
        /// </summary>
        protected void ClearSelectedShape()
        {
            if (_currentShape != null)
            {
                _currentShape.Selected = false;
                SetViews(_currentShape, false);

                Invalidate(_currentShape.GetExtendedRegion());
            }

            _currentShape = null;
        }
        protected void ClearShapes()
        {
            shapes.Clear();
        }

        protected virtual void ShowMainMenu(Point p)
        {

        }
        protected virtual void ShowAddMenu(SizableShape ms, Point p)
        {

        }

        protected virtual void ShowEditMenu(HasMenuShape ms, Point p)
        {

        }

        /// <summary>
        /// Gates panning and all three menus, and is false unless overridden.
        /// </summary>
        protected virtual bool HasER()
        {
            return false;
        }


    }
}
