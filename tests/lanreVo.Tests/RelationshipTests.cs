using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using lanreVo.Shape;
using Xunit;

namespace lanreVo.Tests
{
    /// <summary>
    /// Relationships made, edited and deleted through the canvas menus and their dialogs, saved
    /// and reopened from the file: binary (R1, A-B), recursive (R2 on A, two roles) and n-ary
    /// (R3, A,B,C with the determined end C), each with one single attribute.
    /// </summary>
    public class RelationshipTests
    {
        static readonly Point A = new Point(100, 100), B = new Point(600, 100), C = new Point(350, 600);
        static readonly Point R1 = new Point(350, 100), R3 = new Point(350, 350);

        static void Click(Control root, string name)
        {
            if (Ui.Find<Control>(root, name).Enabled) Ui.ClickArrow(root, name);
        }

        static Point Centre(Point p) { return new Point(p.X + 40, p.Y + 30); }

        static void AddAttribute(frmMain form, Point relationship, string name)
        {
            Ui.RedDot(form, Centre(relationship));
            Ui.Pick(form, "Add single attribute", f => { Ui.Find<TextBox>(f, "txtName").Text = name; Ui.Click(f, "btOK"); });
        }

        static void Card(Form f, string n, int min, int max)
        {
            Ui.Find<NumericUpDown>(f, "num" + n + "min").Value = min;
            Ui.Find<CheckBox>(f, "chk" + n).Checked = max < 0;
            if (max > 0) Ui.Find<NumericUpDown>(f, "num" + n + "max").Value = max;
        }

        /// <summary>Joins the named entities in the n-ary dialog, each end getting (min,max).</summary>
        static void Join(Form f, string name, int min, int max)
        {
            var all = Ui.Find<ListBox>(f, "lstAll");
            if (all.Items.Contains(name)) { all.SelectedItem = name; Click(f, "btRight"); }
            Ui.Find<ListBox>(f, "lstJoin").SelectedItem = name;
            Card(f, "n", min, max);
            Ui.Click(f, "btUpdate");
        }

        /// <summary>A new model with A, B, C and the three relationships, each with an attribute.</summary>
        static frmMain Build(string type, string path)
        {
            var form = FileMenuTests.NewModel(type, path);
            Ui.AddEntity(form, "A", A.X, A.Y);
            Ui.AddEntity(form, "B", B.X, B.Y);
            Ui.AddEntity(form, "C", C.X, C.Y);

            Ui.RightClick(form, R1.X, R1.Y);
            Ui.Pick(form, "Add relationship", f =>
            {
                Ui.Find<ComboBox>(f, "cmbB1").SelectedItem = "A";
                Ui.Find<ComboBox>(f, "cmbB2").SelectedItem = "B";
                Card(f, "1", 1, -1);
                Card(f, "2", 0, 3);
                Ui.Find<TextBox>(f, "txtName").Text = "R1";
                Ui.Click(f, "btOk");
            });
            Ui.RedDot(form, Centre(A));
            Ui.Pick(form, "Add recursive relationship", f =>
            {
                Ui.Find<TextBox>(f, "txtName").Text = "R2";
                Ui.Find<TextBox>(f, "txtRole1").Text = "boss";
                Ui.Find<TextBox>(f, "txtRole2").Text = "staff";
                Card(f, "1", 0, -1);
                Card(f, "2", 1, 1);
                Ui.Click(f, "btOK");
            });
            Ui.RightClick(form, R3.X, R3.Y);
            Ui.Pick(form, "Add n-ary relationship", f =>
            {
                Join(f, "A", 1, 1);
                Join(f, "B", 0, -1);
                Join(f, "C", 2, 5);
                Click(f, "btBottom");
                Ui.Find<TextBox>(f, "txtName").Text = "R3";
                Ui.Click(f, "btOk");
            });
            AddAttribute(form, R1, "since");
            AddAttribute(form, Get(form, "R2").Location, "term");
            AddAttribute(form, R3, "amount");
            Ui.Menu(form, "mnFile_Save");
            return form;
        }

        static erRelationShip Get(frmMain form, string name)
        {
            return Ui.Model(form).Relationships.Single(r => r.Text == name);
        }

        /// <summary>"R3: A(1,1) B(0,N) C(2,5) -->C [amount]", the relationship as the user sees it.</summary>
        static string Show(erRelationShip r)
        {
            return r.Text + ":" + string.Concat(r.Cards.Select(c => " " + c.MyOwner.Text + ":" + c))
                + (r.VePhai == null ? "" : " -->" + r.VePhai.Text)
                + " [" + string.Join(",", r.SingleAttributes.Select(a => a.Text)) + "]";
        }

        static string[] Show(frmMain form)
        {
            return Ui.Model(form).Relationships.Select(Show).OrderBy(s => s).ToArray();
        }

        [Theory]
        [InlineData("ER")]
        [InlineData("EER")]
        [InlineData("TimeER")]
        public void MadeThroughTheMenusAndReopenedWithTheirEnds(string type)
        {
            string path = Ui.NewFile();
            var made = Build(type, path);
            var expected = new[] {
                "R1: A:(1,N) B:(0,3) [since]",
                "R2: A:boss(0,N) A:staff(1,1) [term]",
                "R3: A:(1,1) B:(0,N) C:(2,5) -->C [amount]" };
            Assert.Equal(expected, Show(made));

            Assert.Equal(expected, Show(Ui.Reopen(path)));
        }

        [Theory]
        [InlineData("ER")]
        [InlineData("TimeER")]
        public void EditedThroughTheEditMenuAndReopened(string type)
        {
            string path = Ui.NewFile();
            Build(type, path);
            var form = Ui.Reopen(path);

            Ui.RightClick(form, Centre(R1).X, Centre(R1).Y);
            Ui.Pick(form, "Edit", f => { Ui.Find<TextBox>(f, "txtName").Text = "Works"; Card(f, "1", 0, 2); Ui.Click(f, "btOk"); });
            Point r2 = Centre(Get(form, "R2").Location);
            Ui.RightClick(form, r2.X, r2.Y);
            Ui.Pick(form, "Edit", f => { Ui.Find<TextBox>(f, "txtRole2").Text = "team"; Card(f, "2", 0, -1); Ui.Click(f, "btOK"); });
            Ui.RightClick(form, Centre(R3).X, Centre(R3).Y);
            Ui.Pick(form, "Edit", f => { Join(f, "B", 1, 4); Click(f, "btTop"); Ui.Click(f, "btOk"); });
            Ui.Menu(form, "mnFile_Save");

            Assert.Equal(new[] {
                "R2: A:boss(0,N) A:team(0,N) [term]",
                "R3: A:(1,1) B:(1,4) C:(2,5) [amount]",
                "Works: A:(0,2) B:(0,3) [since]" }, Show(Ui.Reopen(path)));
        }

        /// <summary>
        /// The n-ary dialog is shared: a new relationship does not get the determined end chosen
        /// for the previous one, and an edit after an add given up with two ends joined can still
        /// choose it. OK needs three ends: it goes off again when one of three is taken out.
        /// </summary>
        [Fact]
        public void NaryDialogStartsFromTheRelationshipItOpensOn()
        {
            string path = Ui.NewFile();
            var form = Build("ER", path);
            Ui.RightClick(form, 700, 350);
            Ui.Pick(form, "Add n-ary relationship", f =>
            {
                Join(f, "A", 0, 1); Join(f, "B", 0, 1); Join(f, "C", 0, 1);
                Ui.Find<TextBox>(f, "txtName").Text = "R4";
                Ui.Click(f, "btOk");
            });
            Assert.Null(Get(form, "R4").VePhai);

            Ui.RightClick(form, 700, 600);
            bool okWithTwo = true;
            Ui.Pick(form, "Add n-ary relationship", f =>
            {
                Join(f, "A", 0, 1); Join(f, "B", 0, 1); Join(f, "C", 0, 1);
                Ui.Find<TextBox>(f, "txtName").Text = "R5";
                Ui.Find<ListBox>(f, "lstJoin").SelectedItem = "C";
                Click(f, "btLeft");
                okWithTwo = Ui.Find<Button>(f, "btOk").Enabled;
                Ui.Click(f, "btCnl");
            });
            Assert.False(okWithTwo);
            Ui.RightClick(form, 740, 380);
            Ui.Pick(form, "Edit", f => { Ui.Find<ListBox>(f, "lstJoin").SelectedItem = "B"; Click(f, "btBottom"); Ui.Click(f, "btOk"); });
            Ui.Menu(form, "mnFile_Save");
            Assert.Equal("R4: A:(0,1) B:(0,1) C:(0,1) -->B []", Show(Get(Ui.Reopen(path), "R4")));
        }

        /// <summary>
        /// With no entity in the model the binary dialog's end boxes are empty: leaving them is
        /// harmless, and OK says that two entities are needed.
        /// </summary>
        [Fact]
        public void BinaryDialogWithoutEntities()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            Exception left = null;
            Ui.Messages.Clear();
            Ui.RightClick(form, R1.X, R1.Y);
            // Posted to the dialog's own loop, so Ui answers the message box OK opens meanwhile.
            Ui.Pick(form, "Add relationship", f => f.BeginInvoke((Action)(() =>
            {
                foreach (string box in new[] { "cmbB1", "cmbB2" })
                    try { typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Find<ComboBox>(f, box), new object[] { new System.ComponentModel.CancelEventArgs() }); }
                    catch (TargetInvocationException e) { left = e.InnerException; }
                Ui.Find<TextBox>(f, "txtName").Text = "R1";
                Ui.Click(f, "btOk");
                Ui.Click(f, "btCancel");
            })));
            Assert.Null(left);
            Assert.Equal(new[] { "To chose two different entities." }, Ui.Messages);
            Assert.Empty(Ui.Model(form).Relationships);
        }

        /// <summary>
        /// A relationship deleted from its edit menu and saved is gone from the file with its
        /// attribute and cards; the others stay. The dialogs open in add mode again afterwards.
        /// </summary>
        [Fact]
        public void DeletedAndSavedIsGoneFromTheFile()
        {
            string path = Ui.NewFile();
            var form = Build("EER", path);
            Ui.RightClick(form, Centre(R3).X, Centre(R3).Y);
            Ui.Pick(form, "Delete");
            Ui.Menu(form, "mnFile_Save");

            var doc = new XmlDocument();
            doc.Load(path);
            Assert.Equal(new[] { "R1", "R2" }, doc.SelectNodes("/model/relationships/relationship").Cast<XmlNode>().Select(n => n.Attributes["name"].Value));
            Assert.Null(doc.SelectSingleNode("//satt[@name='amount']"));
            Assert.Equal(4, doc.SelectNodes("//card").Count);
            Assert.Equal(new[] { "R1: A:(1,N) B:(0,3) [since]", "R2: A:boss(0,N) A:staff(1,1) [term]" }, Show(Ui.Reopen(path)));
        }

        /// <summary>
        /// EER: a binary relationship may have another relationship as an end (not a weak entity's
        /// identifying relationship, which has no shape of its own to link). The target cannot be
        /// deleted while that link is there, in the session and after reopening; once the linking
        /// relationship is deleted, it can.
        /// </summary>
        [Fact]
        public void ARelationshipThatIsAnEndCannotBeDeleted()
        {
            string path = Ui.NewFile();
            Build("EER", path);
            var form = Ui.Reopen(path);
            Ui.RightClick(form, 700, 700);
            Ui.Pick(form, "Add weak entity", f =>
            {
                Ui.Find<ListBox>(f, "lstEntity").SelectedItem = "C";
                Click(f, "btAdd");
                Ui.Find<TextBox>(f, "txtName").Text = "Wk";
                Ui.Find<TextBox>(f, "txtMQH").Text = "has";
                Ui.Click(f, "btOk");
            });
            object[] ends = null;
            Ui.RightClick(form, 700, 400);
            Ui.Pick(form, "Add relationship", f =>
            {
                ends = Ui.Find<ComboBox>(f, "cmbB1").Items.Cast<object>().ToArray();
                Ui.Find<ComboBox>(f, "cmbB1").SelectedItem = "R1";
                Ui.Find<ComboBox>(f, "cmbB2").SelectedItem = "C";
                Ui.Find<TextBox>(f, "txtName").Text = "Uses";
                Ui.Click(f, "btOk");
            });
            Ui.Menu(form, "mnFile_Save");
            Assert.Equal(new[] { "A", "B", "C", "Wk", "R1", "R2", "R3" }, ends);
            form = Ui.Reopen(path);
            Assert.Equal("Uses: R1:(0,1) C:(0,1) []", Show(Get(form, "Uses")));

            Ui.Messages.Clear();
            Ui.RightClick(form, Centre(R1).X, Centre(R1).Y);
            Ui.Pick(form, "Delete");
            Assert.Equal(new[] { "Do you want to delete relationship R1 ?", "Remove of the relationship related to R1" }, Ui.Messages);
            Assert.Contains(Get(form, "R1"), Ui.Model(form).Relationships);

            Ui.RightClick(form, 740, 430);
            Ui.Pick(form, "Delete");
            Ui.RightClick(form, Centre(R1).X, Centre(R1).Y);
            Ui.Pick(form, "Delete");
            Ui.Menu(form, "mnFile_Save");
            Assert.Equal(new[] { "R2", "R3" }, Show(Ui.Reopen(path)).Select(s => s.Split(':')[0]));
        }
    }
}
