/*
 * Drives an ER model's main window through its menus and dialogs to add, edit and delete single
 * attributes. Each test then saves with File > Save and reopens the file in a new main window, so
 * its assertions read the stored model rather than memory. Model builds the shared fixture. Add
 * and EditMenu open the dialogs. Describe flattens each attribute to "Text KeyType NotNull
 * ValueType RefType", so one string comparison covers every stored property. Work done after a
 * save must go to the form that SaveAndReopen returns.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using lanreVo.IShape;
using lanreVo.Shape;
using Xunit;

namespace lanreVo.Tests
{
    public class SingleAttributeTests
    {
        /// <summary>Ticks or clears a box as the user can: only while it is enabled.</summary>
        static void Check(Form f, string name, bool value)
        {
            var box = Ui.Find<CheckBox>(f, name);
            // A disabled box is skipped rather than forced, so the dialog's own locking decides
            // the stored value. A test can ask for Not null false on a key and still expect True.
            if (box.Enabled) box.Checked = value;
        }

        /// <summary>Selects the owner, clicks its red dot and picks "Add single attribute"; refType indexes Not Reference, Derived, Object.</summary>
        static void Add(frmMain form, SizableShape owner, string name, bool key, bool notNull, bool multi, int refType)
        {
            Ui.RedDot(form, owner.GetCenterPoint());
            Ui.Pick(form, "Add single attribute", f =>
            {
                // The reference type is chosen before the boxes are ticked, so the boxes are set
                // in whatever enabled state that choice leaves them.
                Ui.Find<ComboBox>(f, "cmbRefType").SelectedIndex = refType;
                Check(f, "chckIsKey", key);
                Check(f, "chckNotNull", notNull);
                Check(f, "chckValueType", multi);
                Ui.Find<TextBox>(f, "txtName").Text = name;
                Ui.Click(f, "btOK");
            });
        }

        /// <summary>Right-clicks the attribute: its edit menu opens.</summary>
        static void EditMenu(frmMain form, string attribute)
        {
            // Find takes the first attribute with this text, so names must be unique in the model.
            // If no attribute matches, GetCenterPoint is called on null and throws.
            Point p = form.Shapes.Find(s => s is erSingleAttribute a && a.Text == attribute).GetCenterPoint();
            Ui.RightClick(form, p.X, p.Y);
        }

        /// <summary>Person and Company, a relationship Works between them, and a weak entity Child of Person.</summary>
        static frmMain Model(string path)
        {
            var form = FileMenuTests.NewModel("ER", path);
            Ui.AddEntity(form, "Person", 100, 100);
            Ui.AddEntity(form, "Company", 500, 100);
            // The right-click falls between Person and Company, on the canvas, so the canvas menu
            // opens. cmbB2 is set to its second item and cmbB1 is left as the dialog opens it.
            Ui.RightClick(form, 300, 100);
            Ui.Pick(form, "Add relationship", f =>
            {
                Ui.Find<ComboBox>(f, "cmbB2").SelectedIndex = 1;
                Ui.Find<TextBox>(f, "txtName").Text = "Works";
                Ui.Click(f, "btOk");
            });
            // Child is placed at (100, 400) and tied to Person through the relationship Has.
            WeakEntityTests.AddWeakEntity(form, 100, 400, "Child", "Has", "Person");
            return form;
        }

        static frmMain SaveAndReopen(frmMain form, string path)
        {
            // Save writes to the path the model was created with. Callers must continue with the
            // returned window, because its shapes come from the file.
            Ui.Menu(form, "mnFile_Save");
            return Ui.Reopen(path);
        }

        static string[] Describe(IHasSingleAttribute owner)
        {
            // Example: an entity key Id gives "Id Primary_Key True Single_valued Not Reference".
            // Entries keep the order of SingleAttributes.
            return owner.SingleAttributes.ConvertAll(a => string.Join(" ", a.Text, a.KeyType, a.NotNull, a.ValueType, a.RefType)).ToArray();
        }

        /// <summary>A key is primary under an entity and partial under a weak entity or a composite attribute.</summary>
        [Fact]
        public void AttributesOnEveryKindOfOwnerSaveAndReopen()
        {
            string path = Ui.NewFile();
            var form = Model(path);
            var er = Ui.Model(form);
            Ui.RedDot(form, er.Entities[0].GetCenterPoint());
            // Address is added first so that CompositeAttributes[0] exists for the Street
            // attribute below.
            Ui.Pick(form, "Add composite attribute", f => { Ui.Find<TextBox>(f, "txtName").Text = "Address"; Ui.Click(f, "btOK"); });

            // Not null is passed as false, yet True is expected: ticking the key ticks and locks
            // Not null. Under a composite attribute the key is stored as Partial_Key.
            Add(form, er.Entities[0].CompositeAttributes[0], "Street", true, false, false, 0);
            Add(form, er.Entities[0], "Id", true, false, false, 0);
            // refType 1 is Derived, stored as "Derived Attribute"; with key false the key type is
            // NotIn.
            Add(form, er.Entities[1], "Age", false, false, false, 1);
            Add(form, er.WeakEntities[0], "No", true, false, false, 0);
            // A relationship attribute that is not null, multivalued and Object is expected back
            // as "Since NotIn True Multivalued Object Attribute".
            Add(form, er.Relationships[0], "Since", false, true, true, 2);
            // er is replaced by the reopened model, so every assertion below reads what was saved.
            er = Ui.Model(SaveAndReopen(form, path));

            Assert.Equal(new[] { "Id Primary_Key True Single_valued Not Reference" }, Describe(er.Entities[0]));
            Assert.Equal(new[] { "Street Partial_Key True Single_valued Not Reference" }, Describe(er.Entities[0].CompositeAttributes[0]));
            Assert.Equal(new[] { "Age NotIn False Single_valued Derived Attribute" }, Describe(er.Entities[1]));
            Assert.Equal(new[] { "No Partial_Key True Single_valued Not Reference" }, Describe(er.WeakEntities[0]));
            Assert.Equal(new[] { "Since NotIn True Multivalued Object Attribute" }, Describe(er.Relationships[0]));
        }

        [Fact]
        public void EditChangesTheAttributeAndNothingElse()
        {
            string path = Ui.NewFile();
            var form = Model(path);
            var er = Ui.Model(form);
            Add(form, er.Entities[0], "Id", true, false, false, 0);
            Add(form, er.Entities[1], "Name", false, true, false, 0);
            // No starts as a Derived non-key, so the edit below has to change its reference type
            // before the key can take.
            Add(form, er.WeakEntities[0], "No", false, false, false, 1);
            form = SaveAndReopen(form, path);

            // Id is edited first, so the dialog last showed a key when Name comes up.
            EditMenu(form, "Id");
            // Id is confirmed unchanged. The assertion below checks that OK alone alters nothing.
            Ui.Pick(form, "Edit", f => Ui.Click(f, "btOK"));
            EditMenu(form, "Name");
            // Name becomes FullName and multivalued. Its Not null, set when it was added, must
            // survive the edit.
            Ui.Pick(form, "Edit", f => { Ui.Find<TextBox>(f, "txtName").Text = "FullName"; Check(f, "chckValueType", true); Ui.Click(f, "btOK"); });
            EditMenu(form, "No");
            // Not Reference is chosen first so that the key box can be ticked. Under a weak entity
            // the key is expected back as Partial_Key, with Not null forced True.
            Ui.Pick(form, "Edit", f => { Ui.Find<ComboBox>(f, "cmbRefType").SelectedIndex = 0; Check(f, "chckIsKey", true); Ui.Click(f, "btOK"); });
            er = Ui.Model(SaveAndReopen(form, path));

            Assert.Equal(new[] { "Id Primary_Key True Single_valued Not Reference" }, Describe(er.Entities[0]));
            Assert.Equal(new[] { "FullName NotIn True Multivalued Not Reference" }, Describe(er.Entities[1]));
            Assert.Equal(new[] { "No Partial_Key True Single_valued Not Reference" }, Describe(er.WeakEntities[0]));
        }

        [Fact]
        public void DeleteRemovesTheAttributeFromItsOwnerAndTheFile()
        {
            string path = Ui.NewFile();
            var form = Model(path);
            var er = Ui.Model(form);
            // Id is added beside Since so the test can show that deleting one attribute leaves the
            // other intact.
            Add(form, er.Relationships[0], "Since", false, false, false, 0);
            Add(form, er.Entities[0], "Id", true, false, false, 0);
            form = SaveAndReopen(form, path);

            EditMenu(form, "Since");
            // The list is cleared so that only the confirmation raised by this delete is compared.
            // Ui answers that box with its OK or Yes button.
            Ui.Messages.Clear();
            Ui.Pick(form, "Delete");
            Assert.Equal(new[] { "Do you want to delete attribute Since ?" }, Ui.Messages);
            er = Ui.Model(SaveAndReopen(form, path));

            Assert.Empty(er.Relationships[0].SingleAttributes);
            Assert.Equal(new[] { "Id Primary_Key True Single_valued Not Reference" }, Describe(er.Entities[0]));
            // The raw file text is checked as well, so no trace of the name remains in the file.
            Assert.DoesNotContain("Since", File.ReadAllText(path));
        }

        /// <summary>
        /// Ticking the key ticks and locks Not null and clears and locks Multivalued; choosing
        /// Derived afterwards clears the key and leaves Multivalued locked.
        /// </summary>
        [Fact]
        public void KeyForcesNotNullAndSingleValueAndDerivedIsNeitherKeyNorMultivalued()
        {
            var form = Model(Ui.NewFile());
            var er = Ui.Model(form);
            // keyed captures the boxes right after the key is ticked, before Derived is chosen:
            // Not null checked, Not null enabled, Multivalued checked, Multivalued enabled.
            bool[] keyed = null;
            Ui.RedDot(form, er.Entities[0].GetCenterPoint());
            Ui.Pick(form, "Add single attribute", f =>
            {
                // Multivalued is ticked before the key, so the capture shows that the key clears
                // it.
                Check(f, "chckValueType", true);
                Check(f, "chckIsKey", true);
                var notNull = Ui.Find<CheckBox>(f, "chckNotNull");
                var multi = Ui.Find<CheckBox>(f, "chckValueType");
                keyed = new[] { notNull.Checked, notNull.Enabled, multi.Checked, multi.Enabled };
                Ui.Find<ComboBox>(f, "cmbRefType").SelectedIndex = 1;
                // These ticks are attempted again after Derived. The expected result shows both
                // stay off.
                Check(f, "chckIsKey", true);
                Check(f, "chckValueType", true);
                Ui.Find<TextBox>(f, "txtName").Text = "Age";
                Ui.Click(f, "btOK");
            });

            Assert.Equal(new[] { true, false, false, false }, keyed);
            // Nothing is saved here, so the in-memory model is read.
            Assert.Equal(new[] { "Age NotIn False Single_valued Derived Attribute" }, Describe(er.Entities[0]));
        }
    }
}
