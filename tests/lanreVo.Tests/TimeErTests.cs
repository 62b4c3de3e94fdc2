/*
 * Tests the TimeER model, in which every add dialog has a cmbTime list of timestamps. Fill builds
 * the dialog handler that Ui.Pick runs, AddOnCanvas and Add open the canvas menu or a shape's add
 * menu, and Stamp reads the timestamp of the shape with a given text. Reopen loads the saved file
 * into a new window and also returns its raw text, so a test can check both the model and the
 * file. Choosing "None" is expected to store a null timestamp and write nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using lanreVo.Shape;
using lanreVo.TimeER;
using Xunit;

namespace lanreVo.Tests
{
    /// <summary>TimeER: the timestamp picked in each dialog, drawn in red, saved and reopened.</summary>
    public class TimeErTests
    {
        /// <summary>Does more, then fills the name, picks the timestamp from the list and clicks OK.</summary>
        static Action<Form> Fill(string name, string time, string ok = "btOK", Action<Form> more = null)
        {
            // more runs first, so dialog-specific fields are set before the name, timestamp and
            // OK. ok is a parameter because some dialogs name their button btOk.
            return f =>
            {
                more?.Invoke(f);
                Ui.Find<TextBox>(f, "txtName").Text = name;
                ComboBox box = Ui.Find<ComboBox>(f, "cmbTime");
                // A time missing from the list gives IndexOf -1, which leaves nothing selected.
                box.SelectedIndex = box.Items.IndexOf(time);
                Ui.Click(f, ok);
            };
        }

        /// <summary>Selects the shape, then clicks its red dot and picks the item of its add menu.</summary>
        static void Add(frmMain form, MovableShape shape, string item, Action<Form> fill)
        {
            Ui.RedDot(form, shape.GetCenterPoint());
            Ui.Pick(form, item, fill);
        }

        static void AddOnCanvas(frmMain form, int x, int y, string item, Action<Form> fill)
        {
            Ui.RightClick(form, x, y);
            Ui.Pick(form, item, fill);
        }

        static string Stamp(CShape.EntityRelationship er, string name)
        {
            // Single throws unless exactly one SizableShape has this text. The cast throws if that
            // shape has no timestamp.
            var shape = er.MyForm.Shapes.OfType<SizableShape>().Single(s => s.Text == name);
            return ((IHasTimestamp)shape).Timestamp;
        }

        static string Reopen(string path, out CShape.EntityRelationship er)
        {
            er = Ui.Model(Ui.Reopen(path));
            // The file is read after it is reopened, so the returned text is what was loaded.
            return System.IO.File.ReadAllText(path);
        }

        [Fact]
        public void EachDialogsTimestampIsSavedAndReopened()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("TimeER", path);
            AddOnCanvas(form, 100, 100, "Add entity", Fill("Person", "LS"));
            AddOnCanvas(form, 400, 100, "Add entity", Fill("Car", "None"));
            // Shop takes part only in the n-ary relationship.
            AddOnCanvas(form, 400, 500, "Add entity", Fill("Shop", "None"));
            erEntity person = Ui.Model(form).Entities[0];
            Add(form, person, "Add single attribute", Fill("Name", "VT"));
            Add(form, person, "Add composite attribute", Fill("Address", "BT"));
            Add(form, person, "Add recursive relationship", Fill("Marries", "LT", "btOK", f =>
            {
                Ui.Find<TextBox>(f, "txtRole1").Text = "Husband";
                Ui.Find<TextBox>(f, "txtRole2").Text = "Wife";
            }));
            AddOnCanvas(form, 600, 300, "Add weak entity", Fill("Wheel", "TT", "btOk", f =>
            {
                Ui.Find<TextBox>(f, "txtMQH").Text = "Has";
                // Wheel is tied to Car by moving Car out of lstEntity with btAdd.
                Ui.Move(f, "lstEntity", "Car", "btAdd");
            }));
            AddOnCanvas(form, 250, 100, "Add relationship", Fill("Owns", "VT", "btOk", f =>
            {
                Ui.Find<ComboBox>(f, "cmbB1").SelectedItem = "Person";
                Ui.Find<ComboBox>(f, "cmbB2").SelectedItem = "Car";
            }));
            AddOnCanvas(form, 250, 300, "Add n-ary relationship", Fill("Buys", "BT", "btOk", f =>
            {
                // An n-ary relationship needs all three entities moved right.
                foreach (string name in new[] { "Person", "Car", "Shop" })
                    Ui.Move(f, "lstAll", name, "btRight");
            }));
            Ui.Menu(form, "mnFile_Save");

            string file = Reopen(path, out var er);
            var names = new[] { "Person", "Car", "Name", "Address", "Marries", "Wheel", "Owns", "Buys" };
            // Expected values follow the order of names. Car is null because "None" stores
            // nothing.
            Assert.Equal(new[] { "LS", null, "VT", "BT", "LT", "TT", "VT", "BT" }, names.Select(n => Stamp(er, n)));
            Assert.DoesNotContain("None", file);
        }

        /// <summary>The main window's paint puts the timestamp in red under the name, and nothing red on a shape without one.</summary>
        [Fact]
        public void TheTimestampIsDrawnInRedUnderTheName()
        {
            var form = FileMenuTests.NewModel("TimeER", Ui.NewFile());
            AddOnCanvas(form, 100, 100, "Add entity", Fill("Person", "LT"));
            AddOnCanvas(form, 300, 100, "Add entity", Fill("Car", "None"));
            // The paint handler is called by reflection with a Graphics on a bitmap the size of
            // the client area, so the drawing can be read pixel by pixel without a screen.
            var bmp = new Bitmap(form.ClientSize.Width, form.ClientSize.Height);
            using (var g = Graphics.FromImage(bmp))
                typeof(frmMain).GetMethod("frmMain_Paint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)) });

            // Counts pixels in [x0, x1) × [y0, y1) that are strongly red: R above 200, and G and B
            // below 80. Pure red (255, 0, 0) counts; black does not.
            Func<int, int, int, int, int> red = (x0, y0, x1, y1) =>
            {
                int n = 0;
                for (int x = x0; x < x1; x++)
                    for (int y = y0; y < y1; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.R > 200 && c.G < 80 && c.B < 80) n++;
                    }
                return n;
            };
            // The band from y 130 to 160 lies under Person, placed at (100, 100). Car's area, with
            // no timestamp, must hold no red at all.
            Assert.True(red(100, 130, 180, 160) > 10);
            Assert.Equal(0, red(300, 100, 380, 160));
        }

        /// <summary>"None" stores nothing: an entity saved with LS and edited to None loses the attribute in the file.</summary>
        [Fact]
        public void EditingToNoneRemovesTheTimestampFromTheFile()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("TimeER", path);
            AddOnCanvas(form, 100, 100, "Add entity", Fill("Person", "LS"));
            Ui.Menu(form, "mnFile_Save");
            Assert.Contains("timestamp=\"LS\"", System.IO.File.ReadAllText(path));

            string shown = null;
            // (120, 120) falls inside Person, so its edit menu opens.
            Ui.RightClick(form, 120, 120);
            Ui.Pick(form, "Edit", f =>
            {
                // The dialog's text is read before Fill changes it, which shows that the editor
                // opens preloaded with the saved LS.
                shown = Ui.Find<ComboBox>(f, "cmbTime").Text;
                Fill("Person", "None")(f);
            });
            Ui.Menu(form, "mnFile_Save");

            Assert.Equal("LS", shown);
            string file = Reopen(path, out var er);
            Assert.DoesNotContain("timestamp", file);
            Assert.Null(Stamp(er, "Person"));
        }
    }
}
