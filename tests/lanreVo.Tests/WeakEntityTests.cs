/*
 * Drives the main form as a user would to check weak entities end to end: each test opens a new ER
 * model, adds entities, opens the canvas menu at a point, and fills the dialog that the Ui helper
 * hands to its callback. Most tests then save and reopen the same path, so the checks read the
 * model as it was loaded back from the file and not the in-memory one. Cards flattens the
 * identifying relationship into strings, so one array checks both the order of the cards and their
 * bounds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using lanreVo.Shape;
using Xunit;

namespace lanreVo.Tests
{
    public class WeakEntityTests
    {

        /// <summary>Picks an entity in the left list and clicks the arrow that makes it an owner.</summary>
        internal static void Own(Form f, string owner)
        {
            // The entity must already be on the canvas, or it is not in lstEntity to move.
            Ui.Move(f, "lstEntity", owner, "btAdd");
        }

        /// <summary>Canvas menu "Add weak entity" at (x, y): owners first, then the two names, as the dialog asks.</summary>
        internal static void AddWeakEntity(frmMain form, int x, int y, string name, string relationship, params string[] owners)
        {
            // The right-click point is where the weak entity is placed, which the first test
            // checks against Location.
            Ui.RightClick(form, x, y);
            Ui.Pick(form, "Add weak entity", f =>
            {
                // Owners are moved before the names are typed, the order the dialog asks for in
                // its summary.
                foreach (string owner in owners) Own(f, owner);
                Ui.Find<TextBox>(f, "txtMQH").Text = relationship;
                Ui.Find<TextBox>(f, "txtName").Text = name;
                Ui.Click(f, "btOk");
            });
        }

        /// <summary>
        /// Every later lookup goes through the returned form, so callers must replace their own
        /// reference with it.
        /// </summary>
        static frmMain SaveAndReopen(frmMain form, string path)
        {
            Ui.Menu(form, "mnFile_Save");
            return Ui.Reopen(path);
        }

        static string[] Cards(erWeakEntity we)
        {
            // Each card is prefixed with its owner's text, e.g. owner "Person" and card "(0,1)"
            // give "Person(0,1)"; the first card belongs to the weak entity itself.
            return we.MyIdRelationShip.Cards.ConvertAll(c => c.MyOwner.Text + c).ToArray();
        }

        [Fact]
        public void AddWeakEntityWithTwoOwnersSavesAndReopens()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("ER", path);
            Ui.AddEntity(form, "Person", 100, 100);
            Ui.AddEntity(form, "Company", 400, 100);

            // The menu point (250, 400) becomes the shape's location asserted below.
            Ui.RightClick(form, 250, 400);
            Ui.Pick(form, "Add weak entity", f =>
            {
                Own(f, "Person");
                Own(f, "Company");
                // Index 1 is Company, the second owner moved in, so the update below applies to
                // its card only.
                Ui.Find<ListBox>(f, "lstOwnerEntity").SelectedIndex = 1;
                Ui.Find<NumericUpDown>(f, "numnmin").Value = 1;
                // With chkn checked, Company's upper bound is saved as N, giving "Company(1,N)"
                // next to numnmin's 1.
                Ui.Find<CheckBox>(f, "chkn").Checked = true;
                Ui.Click(f, "btUpdate");
                // The num1 controls set the weak entity's own card to (1,3), while Person, which
                // is never selected, keeps (0,1).
                Ui.Find<NumericUpDown>(f, "num1min").Value = 1;
                Ui.Find<NumericUpDown>(f, "num1max").Value = 3;
                Ui.Find<TextBox>(f, "txtMQH").Text = "Has";
                Ui.Find<TextBox>(f, "txtName").Text = "Child";
                Ui.Click(f, "btOk");
            });
            form = SaveAndReopen(form, path);

            erWeakEntity we = Assert.Single(Ui.Model(form).WeakEntities);
            Assert.Equal("Child", we.Text);
            Assert.Equal("Has", we.MyIdRelationShip.Text);
            Assert.Equal(new System.Drawing.Point(250, 400), we.Location);
            Assert.Equal(new[] { "Child(1,3)", "Person(0,1)", "Company(1,N)" }, Cards(we));
        }

        /// <summary>OK follows the owner list: it needs both names and at least one owner, in whatever order they are given.</summary>
        [Fact]
        public void OkNeedsAnOwnerWhenTheListChanges()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            Ui.AddEntity(form, "Person", 100, 100);
            var ok = new System.Collections.Generic.List<bool>();
            Ui.RightClick(form, 250, 400);
            Ui.Pick(form, "Add weak entity", f =>
            {
                Ui.Find<TextBox>(f, "txtMQH").Text = "Has";
                Ui.Find<TextBox>(f, "txtName").Text = "Child";
                Own(f, "Person");
                // Both names and one owner are set, so OK is expected to be enabled here.
                ok.Add(Ui.Find<Button>(f, "btOk").Enabled);
                // Taking the only owner back out must disable OK again even though both names are
                // still filled in.
                Ui.Move(f, "lstOwnerEntity", "Person", "btRemove");
                ok.Add(Ui.Find<Button>(f, "btOk").Enabled);
                // Cancel must not add anything, which the empty WeakEntities check below confirms.
                Ui.Click(f, "btCnl");
            });
            Assert.Equal(new[] { true, false }, ok);
            Assert.Empty(Ui.Model(form).WeakEntities);
        }

        [Fact]
        public void EditRenamesTheWeakEntityAndChangesAnOwnersCard()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("ER", path);
            Ui.AddEntity(form, "Person", 100, 100);
            Ui.AddEntity(form, "Company", 400, 100);
            AddWeakEntity(form, 250, 400, "Child", "Has", "Person", "Company");
            form = SaveAndReopen(form, path);

            // (260, 410) lies 10 pixels inside the shape placed at (250, 400), so the menu offers
            // Edit for it.
            Ui.RightClick(form, 260, 410);
            Ui.Pick(form, "Edit", f =>
            {
                // Index 1 is Company again; after btUpdate its card becomes (2,5).
                Ui.Find<ListBox>(f, "lstOwnerEntity").SelectedIndex = 1;
                Ui.Find<NumericUpDown>(f, "numnmin").Value = 2;
                Ui.Find<NumericUpDown>(f, "numnmax").Value = 5;
                Ui.Click(f, "btUpdate");
                // chk1 turns the weak entity's own upper bound into N; its lower bound stays 0, so
                // the card reads "Kid(0,N)".
                Ui.Find<CheckBox>(f, "chk1").Checked = true;
                Ui.Find<TextBox>(f, "txtMQH").Text = "Raises";
                Ui.Find<TextBox>(f, "txtName").Text = "Kid";
                Ui.Click(f, "btOk");
            });
            form = SaveAndReopen(form, path);

            erWeakEntity we = Assert.Single(Ui.Model(form).WeakEntities);
            Assert.Equal("Kid", we.Text);
            Assert.Equal("Raises", we.MyIdRelationShip.Text);
            Assert.Equal(new[] { "Kid(0,N)", "Person(0,1)", "Company(2,5)" }, Cards(we));
        }

        /// <summary>
        /// A weak entity holds composite attributes as an entity does: a nested composite and single
        /// attributes under both are saved without a crash, come back on reopen, and leave the cards readable.
        /// </summary>
        [Fact]
        public void CompositeTreeOnAWeakEntitySavesAndReopens()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("ER", path);
            Ui.AddEntity(form, "Person", 100, 100);
            AddWeakEntity(form, 250, 400, "Child", "Has", "Person");
            Ui.RedDot(form, new Point(260, 410));
            AttributeTests.Name(form, "Add composite attribute", "Addr");
            // Addr's location is read from the model, so the next points land on the composite
            // itself and not on the weak entity.
            var addr = Ui.Model(form).WeakEntities[0].CompositeAttributes[0].Location;
            Ui.RedDot(form, new Point(addr.X + 10, addr.Y + 10));
            AttributeTests.Name(form, "Add composite attribute", "Street");
            Ui.RedDot(form, new Point(addr.X + 10, addr.Y + 10));
            AttributeTests.Name(form, "Add single attribute", "City");
            // Street is nested under Addr, so Number is added one level deeper.
            var street = Ui.Model(form).WeakEntities[0].CompositeAttributes[0].CompositeAttributes[0].Location;
            Ui.RedDot(form, new Point(street.X + 10, street.Y + 10));
            AttributeTests.Name(form, "Add single attribute", "Number");
            form = SaveAndReopen(form, path);

            erWeakEntity we = Assert.Single(Ui.Model(form).WeakEntities);
            // Addr holds City and the nested Street, which holds Number; the names Child and Addr
            // inside show the parent each composite was saved under.
            Assert.Equal("Addr:Single_valued:Child[City]{Street:Single_valued:Addr[Number]{}}",
                AttributeTests.Describe(Assert.Single(we.CompositeAttributes)));
            // With no cards edited, both keep the (0,1) seen for an owner left untouched.
            Assert.Equal(new[] { "Child(0,1)", "Person(0,1)" }, Cards(we));
        }

        [Fact]
        public void DeleteRemovesTheWeakEntityFromTheFile()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("ER", path);
            Ui.AddEntity(form, "Person", 100, 100);
            AddWeakEntity(form, 250, 400, "Child", "Has", "Person");
            form = SaveAndReopen(form, path);

            Ui.RightClick(form, 260, 410);
            // Messages is cleared so that only the confirmation text for this delete is compared.
            Ui.Messages.Clear();
            Ui.Pick(form, "Delete");
            Assert.Equal(new[] { "Do you want to delete weak entity Child ?" }, Ui.Messages);
            Assert.Empty(Ui.Model(form).WeakEntityNames);
            Assert.Equal(new[] { "Person" }, Ui.Model(form).EntityNames.ToArray());
            form = SaveAndReopen(form, path);

            Assert.Empty(Ui.Model(form).WeakEntities);
            Assert.Single(Ui.Model(form).Entities);
            // The raw file is checked too, so no weak entity element is left behind for a later
            // load.
            Assert.DoesNotContain("<weakentity ", File.ReadAllText(path));
        }

        /// <summary>
        /// A name taken by another shape is refused, for the weak entity and for its identifying
        /// relationship; after a rename the new names are taken, the old ones are free, and the
        /// owner list offers the new name.
        /// </summary>
        [Fact]
        public void NamesMustBeFreeAndARenameFreesTheOldOnes()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            Ui.AddEntity(form, "Person", 100, 100);
            AddWeakEntity(form, 250, 400, "Child", "Has", "Person");
            Ui.RightClick(form, 260, 410);
            // The rename happens without a save, so this test checks the names held in memory.
            Ui.Pick(form, "Edit", f => { Ui.Find<TextBox>(f, "txtName").Text = "Kid"; Ui.Find<TextBox>(f, "txtMQH").Text = "Raises"; Ui.Click(f, "btOk"); });

            Ui.Messages.Clear();
            string[] offered = null;
            Ui.RightClick(form, 500, 400);
            // Posted to the dialog's own loop, so Ui answers the message boxes OK opens meanwhile.
            Ui.Pick(form, "Add weak entity", f => f.BeginInvoke((Action)(() =>
            {
                // The list is copied before Person is moved out, so it shows everything the dialog
                // offered as an owner.
                offered = new string[Ui.Find<ListBox>(f, "lstEntity").Items.Count];
                Ui.Find<ListBox>(f, "lstEntity").Items.CopyTo(offered, 0);
                Own(f, "Person");
                Ui.Find<TextBox>(f, "txtMQH").Text = "Raises";
                // Person is taken by an entity and Kid by the renamed weak entity, so both are
                // refused; Child is free after the rename.
                foreach (string name in new[] { "Person", "Kid", "Child" })
                {
                    Ui.Find<TextBox>(f, "txtName").Text = name;
                    Ui.Click(f, "btOk");
                }
                // Raises is taken by the renamed relationship, so Child with Raises is refused,
                // while the freed name Has lets OK through.
                Ui.Find<TextBox>(f, "txtMQH").Text = "Has";
                Ui.Click(f, "btOk");
            })));

            // The renamed weak entity is offered as an owner under its new name, next to the plain
            // entity.
            Assert.Equal(new[] { "Person", "Kid" }, offered);
            // Person with Raises gives only the name message, so the weak entity's name is checked
            // first and stops the check.
            Assert.Equal(new[] { "Weak entity's name existed.", "Weak entity's name existed.", "Identifying relationship's name existed." }, Ui.Messages);
            Assert.Equal(new[] { "Kid", "Child" }, Ui.Model(form).WeakEntityNames.ToArray());
        }
    }
}
