/*
 * Drives the main window's canvas through its private mouse and key handlers to check how entity
 * shapes are selected, moved, resized, panned and nudged. Drag replays one press, one move and one
 * release, so a drag whose start and end are the same point acts as a plain click. Each test
 * starts from a new ER file and entities placed by Ui.AddEntity, so every expected position is
 * worked out from those placements.
 */
using System.Drawing;
using System.Windows.Forms;
using lanreVo.Shape;
using Xunit;

namespace lanreVo.Tests
{
    public class CanvasTests
    {

        /// <summary>
        /// Calls the form's handlers by name in the order down, move, up, with the same button each
        /// time; the move goes straight to the end point, so there is no path in between.
        /// </summary>
        static void Drag(frmMain form, MouseButtons button, Point from, Point to)
        {
            Ui.Mouse(form, "MyBaseForm_MouseDown", button, from.X, from.Y);
            Ui.Mouse(form, "MyBaseForm_MouseMove", button, to.X, to.Y);
            Ui.Mouse(form, "MyBaseForm_MouseUp", button, to.X, to.Y);
        }

        /// <summary>The red dot of the selected entity opens its add menu; the attribute lands where the dot was clicked.</summary>
        static erSingleAttribute AddAttribute(frmMain form, erEntity en, string name)
        {
            // Clicking the entity's centre first makes it the selected shape, so the point read
            // from form.gm next belongs to this entity.
            Drag(form, MouseButtons.Left, en.GetCenterPoint(), en.GetCenterPoint());
            Point dot = form.gm.GetCenterPoint();
            Drag(form, MouseButtons.Left, dot, dot);
            Ui.Pick(form, "Add single attribute", f => { Ui.Find<TextBox>(f, "txtName").Text = name; Ui.Click(f, "btOK"); });
            return en.SingleAttributes.Find(a => a.Text == name);
        }

        [Fact]
        public void ClickSelectsAndDragMovesTheShapeWithItsAttributes()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            erEntity en = Ui.AddEntity(form, "Person", 100, 100);
            erSingleAttribute att = AddAttribute(form, en, "Name");
            Point attAt = att.Location;

            // The press at (110,110) falls inside the entity placed at (100,100) and the release
            // is at (160,140), an offset of (50,30): the entity ends at (150,130) and its
            // attribute moves by the same offset.
            Drag(form, MouseButtons.Left, new Point(110, 110), new Point(160, 140));

            Assert.Same(en, form.CurrentShape);
            Assert.True(en.Selected);
            Assert.Equal(new Point(150, 130), en.Location);
            Assert.Equal(new Point(attAt.X + 50, attAt.Y + 30), att.Location);
        }

        [Fact]
        public void DraggingTheSelectedShapesBorderResizesIt()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            erEntity en = Ui.AddEntity(form, "Person", 100, 100);
            Drag(form, MouseButtons.Left, new Point(120, 120), new Point(120, 120));
            // One pixel past the right edge, halfway down the shape.
            Point right = new Point(en.Location.X + en.Size.Width + 1, en.Location.Y + en.Size.Height / 2);

            // The pointer comes over the border before the press, which picks the resize direction.
            Ui.Mouse(form, "MyBaseForm_MouseMove", MouseButtons.None, right.X, right.Y);
            // The left edge stays at X=100, so the new width is the distance from it to the
            // release point: for width w, right.X is 101+w and the width becomes w+41.
            Drag(form, MouseButtons.Left, right, new Point(right.X + 40, right.Y));

            Assert.Equal(new Point(100, 100), en.Location);
            Assert.Equal(right.X + 40 - 100, en.Size.Width);
        }

        [Fact]
        public void DraggingTheEmptyCanvasPansAndArrowKeysNudge()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            erEntity en = Ui.AddEntity(form, "Person", 100, 100);

            // A drag on empty canvas from (400,400) to (380,410) is an offset of (-20,+10), which
            // moves the entity from (100,100) to (80,110).
            Drag(form, MouseButtons.Left, new Point(400, 400), new Point(380, 410));
            Assert.Equal(new Point(80, 110), en.Location);

            // This click at (90,120) hits the entity at its panned place and selects it for the
            // key press.
            Drag(form, MouseButtons.Left, new Point(90, 120), new Point(90, 120));
            // The key handler is non-public on the base form, so it is invoked by reflection;
            // Right moves the selected shape one pixel, from (80,110) to (81,110).
            typeof(AForm.frmBaseMainForm).GetMethod("FrmBaseMainForm_KeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { form, new KeyEventArgs(Keys.Right) });
            Assert.Equal(new Point(81, 110), en.Location);
        }
    }
}
