/*
 * Exercises EER specializations and unions through the canvas: they are built from an entity's add
 * menu, edited or deleted from the shape's right-click menu, saved with File > Save and read back
 * by reopening the file. AddSpec and AddUnion always build the same set: Person split into Student
 * and Teacher, and Owner as the union of Bank and Person. AddUnion moves Person into the union, so
 * Person must already be on the canvas. Ui.Messages holds the message texts shown, so tests clear
 * it before comparing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using lanreVo.EER;
using lanreVo.Shape;
using Xunit;

namespace lanreVo.Tests
{
    /// <summary>
    /// EER: specializations and unions (a relationship with a relationship as an end is in
    /// RelationshipTests.ARelationshipThatIsAnEndCannotBeDeleted).
    /// </summary>
    public class EerTests
    {
        /// <summary>
        /// Right-clicks the shape's centre to open its own menu and picks the item; fill stays null
        /// for items such as Delete that open no dialog to fill.
        /// </summary>
        static void EditMenu(frmMain form, MovableShape shape, string item, Action<Form> fill = null)
        {
            var c = shape.GetCenterPoint();
            Ui.RightClick(form, c.X, c.Y);
            Ui.Pick(form, item, fill);
        }

        /// <summary>
        /// Casts the reopened model to the EER type, so a file that reopens as another model type
        /// throws here.
        /// </summary>
        static EER.EntityRelationship Reopen(string path)
        {
            return (EER.EntityRelationship)Ui.Model(Ui.Reopen(path));
        }

        /// <summary>
        /// Keeps the input order, so assertions on the result check the order of the entities too.
        /// </summary>
        static string[] Names(System.Collections.Generic.IEnumerable<erEntity> entities)
        {
            return entities.Select(x => x.Text).ToArray();
        }

        /// <summary>Person, specialized (disjoint, total) into Student and Teacher from Person's add menu.</summary>
        static eerSpec AddSpec(frmMain form)
        {
            erEntity person = Ui.AddEntity(form, "Person", 100, 100);
            Ui.AddEntity(form, "Student", 40, 300);
            Ui.AddEntity(form, "Teacher", 240, 300);
            // Opens Person's add menu, so Person becomes the specialization's parent.
            Ui.RedDot(form, person.GetCenterPoint());
            Ui.Pick(form, "Add specialization", f =>
            {
                // Disjoint and total, read back later as IsDisjoint and IsTotal.
                Ui.Find<RadioButton>(f, "rdDis").Checked = true;
                Ui.Find<RadioButton>(f, "rdTotal").Checked = true;
                // Student is moved before Teacher, and that is the order asserted for Childs.
                Ui.Move(f, "lstEntities", "Student", "btAdd");
                Ui.Move(f, "lstEntities", "Teacher", "btAdd");
                Ui.Click(f, "btOK");
            });
            // Single throws when the model has no specialization or more than one, so AddSpec can
            // be called only once on a form.
            return ((EER.EntityRelationship)Ui.Model(form)).Specs.Single();
        }

        /// <summary>Owner, the union of Bank and Person, from Owner's add menu.</summary>
        static eerUnion AddUnion(frmMain form)
        {
            erEntity owner = Ui.AddEntity(form, "Owner", 440, 300);
            Ui.AddEntity(form, "Bank", 440, 100);
            Ui.RedDot(form, owner.GetCenterPoint());
            Ui.Pick(form, "Add union", f =>
            {
                Ui.Move(f, "lstEntities", "Bank", "btAdd");
                Ui.Move(f, "lstEntities", "Person", "btAdd");
                Ui.Click(f, "btOK");
            });
            // Single, as in AddSpec, limits AddUnion to one call per form.
            return ((EER.EntityRelationship)Ui.Model(form)).Unions.Single();
        }

        [Fact]
        public void SpecializationFromTheAddMenuIsSavedAndReopened()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("EER", path);
            AddSpec(form);
            // The save comes after the dialog is closed, so the file holds the specialization that
            // Reopen reads.
            Ui.Menu(form, "mnFile_Save");

            eerSpec spec = Assert.Single(Reopen(path).Specs);
            Assert.True(spec.IsDisjoint);
            Assert.True(spec.IsTotal);
            Assert.Equal("Person", spec.Parent.Text);
            Assert.Equal(new[] { "Student", "Teacher" }, Names(spec.Childs));
        }

        [Fact]
        public void UnionFromTheAddMenuIsSavedAndReopened()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("EER", path);
            Ui.AddEntity(form, "Person", 100, 100);
            AddUnion(form);
            Ui.Menu(form, "mnFile_Save");

            eerUnion union = Assert.Single(Reopen(path).Unions);
            Assert.Equal("Owner", union.Child.Text);
            Assert.Equal(new[] { "Bank", "Person" }, Names(union.Parents));
        }

        [Fact]
        public void EditingASpecializationIsSavedAndReopened()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("EER", path);
            eerSpec spec = AddSpec(form);
            Ui.Menu(form, "mnFile_Save");
            // Filled inside the dialog callback to record the values the edit dialog opens with.
            bool[] shown = null;
            EditMenu(form, spec, "Edit", f =>
            {
                shown = new[] { Ui.Find<RadioButton>(f, "rdDis").Checked, Ui.Find<RadioButton>(f, "rdTotal").Checked };
                // Switches to the other two choices; the control names are used as they stand.
                Ui.Find<RadioButton>(f, "rdOver").Checked = true;
                Ui.Find<RadioButton>(f, "rdPatial").Checked = true;
                Ui.Click(f, "btOK");
            });
            Ui.Menu(form, "mnFile_Save");

            // The edit dialog opened with disjoint and total set, and after reopening both flags
            // are off while the children are unchanged.
            Assert.Equal(new[] { true, true }, shown);
            spec = Assert.Single(Reopen(path).Specs);
            Assert.False(spec.IsDisjoint);
            Assert.False(spec.IsTotal);
            Assert.Equal(new[] { "Student", "Teacher" }, Names(spec.Childs));
        }

        [Fact]
        public void DeletingASpecializationAndAUnionIsSavedAndReopened()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("EER", path);
            eerSpec spec = AddSpec(form);
            eerUnion union = AddUnion(form);
            Ui.Menu(form, "mnFile_Save");

            // Both are deleted through their own menus before the second save.
            EditMenu(form, spec, "Delete");
            EditMenu(form, union, "Delete");
            Ui.Menu(form, "mnFile_Save");

            var er = Reopen(path);
            Assert.Empty(er.Specs);
            Assert.Empty(er.Unions);
            // Person, Student, Teacher, Owner and Bank all remain: removing a specialization or a
            // union removes no entity.
            Assert.Equal(5, er.Entities.Count);
        }

        /// <summary>A specialization's parent and children and a union's child and parents cannot be deleted.</summary>
        [Fact]
        public void DeletingAnEntityThatASpecializationOrUnionUsesIsRefused()
        {
            var form = FileMenuTests.NewModel("EER", Ui.NewFile());
            AddSpec(form);
            AddUnion(form);
            // Person is the specialization's parent, Teacher one of its children, Owner the
            // union's child and Bank one of its parents.
            var names = new[] { "Person", "Teacher", "Owner", "Bank" };
            Ui.Messages.Clear();
            foreach (string name in names)
                EditMenu(form, Ui.Model(form).Entities.Find(x => x.Text == name), "Delete");

            // Each refused delete shows two messages, the question and then the refusal;
            // SelectMany builds that pair for each name, in order.
            Assert.Equal(names.SelectMany(n => new[] { "Do you want to delete entity " + n + " ?", "Remove of the relationship related to " + n }), Ui.Messages);
            Assert.Equal(5, Ui.Model(form).Entities.Count);
        }

        /// <summary>OK stays off in both dialogs until two entities are picked, and goes off again below two.</summary>
        [Fact]
        public void SpecializationAndUnionNeedTwoOrMoreEntities()
        {
            var form = FileMenuTests.NewModel("EER", Ui.NewFile());
            erEntity person = Ui.AddEntity(form, "Person", 100, 100);
            Ui.AddEntity(form, "Student", 40, 300);
            Ui.AddEntity(form, "Teacher", 240, 300);
            // Both dialogs go through the same steps; they differ only in the list the picks land
            // in.
            foreach (var item in new[] { "Add specialization", "Add union" })
            {
                var enabled = new System.Collections.Generic.List<bool>();
                Ui.RedDot(form, person.GetCenterPoint());
                Ui.Pick(form, item, f =>
                {
                    var ok = Ui.Find<Button>(f, "btOK");
                    enabled.Add(ok.Enabled);
                    Ui.Move(f, "lstEntities", "Student", "btAdd");
                    enabled.Add(ok.Enabled);
                    Ui.Move(f, "lstEntities", "Teacher", "btAdd");
                    enabled.Add(ok.Enabled);
                    // Picks land in lstParents for a union and in lstChilds for a specialization,
                    // so Teacher is taken out of the matching list.
                    Ui.Move(f, item == "Add union" ? "lstParents" : "lstChilds", "Teacher", "btRemove");
                    enabled.Add(ok.Enabled);
                    // Closed without OK, so neither dialog adds anything, as the checks after the
                    // loop confirm.
                    f.Close();
                });
                // OK is off with zero and one entities, on at two, and off again when one of the
                // two is taken out.
                Assert.Equal(new[] { false, false, true, false }, enabled);
            }
            var er = (EER.EntityRelationship)Ui.Model(form);
            Assert.Empty(er.Specs);
            Assert.Empty(er.Unions);
        }
    }
}
