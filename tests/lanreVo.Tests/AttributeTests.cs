/*
 * Drives the editor's main form through the Ui helpers to add, edit, delete and retype attributes
 * in an ER model, then saves and checks the result after Ui.Reopen (and, for deletion, in the
 * saved XML too). Tree builds the entity-with-nested-composites model that two tests share. Name
 * and Ok drive a naming dialog opened from a menu item. Describe flattens a composite tree into
 * one string, so a single assertion checks names, value types, parents and nesting. ChangeType
 * drives the data type dialog from inside the single attribute dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using lanreVo.AForm;
using lanreVo.Shape;
using Xunit;

namespace lanreVo.Tests
{
    public class AttributeTests
    {
        /// <summary>
        /// Clicks OK, answering a refusal's message box; a dialog the click leaves open is cancelled,
        /// so a refusal fails the test instead of hanging it.
        /// </summary>
        static void Ok(Form f)
        {
            // Resetting to None first means the check below sees only what this click set; a
            // still-None result means OK refused and left the dialog open.
            f.DialogResult = DialogResult.None;
            Ui.Run(() => Ui.Click(f, "btOK"), null, g => { });
            if (f.DialogResult == DialogResult.None) Ui.Click(f, "btCancel");
        }

        internal static void Name(frmMain form, string item, string name)
        {
            // Picks the item from the menu that the last RightClick or RedDot opened; the dialog
            // that item shows is named here and confirmed.
            Ui.Pick(form, item, f =>
            {
                Ui.Find<TextBox>(f, "txtName").Text = name;
                Ok(f);
            });
        }

        /// <summary>
        /// An ER model with entity Person at (100, 100) holding composite Address at (173, 103),
        /// which holds composite Street at (246, 106) and single City; Street holds single Number.
        /// Composites nest one level: Street's add menu has no "Add composite attribute".
        /// </summary>
        static frmMain Tree(string path, out bool nestedDeeper)
        {
            var form = FileMenuTests.NewModel("ER", path);
            Ui.RightClick(form, 100, 100);
            Name(form, "Add entity", "Person");
            // Each red dot is the shape's location plus (40, 30): Person's at (140, 130),
            // Address's at (213, 133), Street's at (286, 136), so every new composite sits 73
            // right and 3 below its parent.
            Ui.RedDot(form, new Point(140, 130));
            Name(form, "Add composite attribute", "Address");
            Ui.RedDot(form, new Point(213, 133));
            Name(form, "Add composite attribute", "Street");
            // Address's red dot again, so City becomes Address's single attribute, not Street's.
            Ui.RedDot(form, new Point(213, 133));
            Name(form, "Add single attribute", "City");
            Ui.RedDot(form, new Point(286, 136));
            nestedDeeper = true;
            // A missing menu item surfaces as InvalidOperationException from Ui.Pick, so
            // nestedDeeper ends true only when Street offers a further composite.
            try { Ui.Pick(form, "Add composite attribute"); }
            catch (InvalidOperationException) { nestedDeeper = false; }
            Name(form, "Add single attribute", "Number");
            return form;
        }

        internal static string Describe(erCompositeAttribute c)
        {
            // Builds Text:ValueType:ParentText[singles]{composites, each described the same way};
            // the tree after the edit gives
            // "Address:Multivalued:Person[City]{Street:Single_valued:Address[Number]{}}".
            return c.Text + ":" + c.ValueType + ":" + ((SizableShape)c.Parent).Text + "[" + string.Join(",", c.SingleAttributes.Select(s => s.Text))
                + "]{" + string.Join(";", c.CompositeAttributes.Select(Describe)) + "}";
        }

        [Fact]
        public void CompositeTreeIsAddedEditedSavedAndReopened()
        {
            string path = Ui.NewFile();
            var form = Tree(path, out bool nestedDeeper);
            Assert.False(nestedDeeper);
            // (213, 133) is Address's red dot, so Edit applies to Address only; Street keeping
            // Single_valued shows the edit did not spread to the child.
            Ui.RightClick(form, 213, 133);
            Ui.Pick(form, "Edit", f =>
            {
                Ui.Find<CheckBox>(f, "chckValueType").Checked = true;
                Ok(f);
            });
            Ui.Menu(form, "mnFile_Save");

            var form2 = Ui.Reopen(path);
            erEntity person = Ui.Model(form2).Entities.Single();
            Assert.Equal("Address:Multivalued:Person[City]{Street:Single_valued:Address[Number]{}}",
                Describe(person.CompositeAttributes.Single()));
            Assert.Equal(new Point(246, 106), person.CompositeAttributes[0].CompositeAttributes[0].Location);
        }

        [Fact]
        public void DeletedCompositeIsGoneFromTheFileWithItsChildren()
        {
            string path = Ui.NewFile();
            var form = Tree(path, out _);
            Ui.Menu(form, "mnFile_Save");
            // Clears the messages seen so far, so only the delete confirmation is compared.
            Ui.Messages.Clear();
            Ui.RightClick(form, 213, 133);
            Ui.Pick(form, "Delete");
            // A single prompt means Street, City and Number are removed along with Address without
            // prompts of their own.
            Assert.Equal(new[] { "Do you want to delete attribute Address ?" }, Ui.Messages);
            Ui.Menu(form, "mnFile_Save");

            var doc = new XmlDocument();
            doc.Load(path);
            // No catt or satt element anywhere in the saved file.
            Assert.Empty(doc.SelectNodes("//catt | //satt"));
            var form2 = Ui.Reopen(path);
            Assert.Empty(Ui.Model(form2).Entities.Single().CompositeAttributes);
            Assert.Empty(Ui.Model(form2).AttributeNames);
        }

        /// <summary>
        /// frmSingleAttribute's "Change ..." link opens frmDataTypeForm on the current type; the type
        /// and length are chosen, then it is closed with OK or Cancel. Returns what it showed on opening.
        /// </summary>
        static string ChangeType(Form attribute, string type, int length = 0, string close = "btOK")
        {
            string shown = null;
            var link = Ui.Find<LinkLabel>(attribute, "linkLabel1");
            // OnLinkClicked is protected, so it is invoked by reflection to raise LinkClicked as a
            // real click would; only the data type dialog is handled among the forms that appear.
            Ui.Run(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }), null, f =>
            {
                if (!(f is frmDataTypeForm)) return;
                var d = (frmDataTypeForm)f;
                // The length appears only while numLength is enabled, e.g. "varchar/50", and "int"
                // alone for a type without length.
                shown = d.cmbDataType.Text + (d.numLength.Enabled ? "/" + d.numLength.Value : "");
                d.cmbDataType.SelectedItem = type;
                // A length of 0 leaves numLength as it is.
                if (length > 0) d.numLength.Value = length;
                d.DialogResult = DialogResult.None;
                Ui.Click(d, close);
                if (d.DialogResult == DialogResult.None) Ui.Click(d, "btCancel");
            });
            return shown;
        }

        [Fact]
        public void DataTypeIsChosenInTheDataTypeDialog()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("ER", path);
            Ui.RightClick(form, 100, 100);
            Name(form, "Add entity", "Book");
            Ui.RedDot(form, new Point(140, 130));
            var seen = new List<string>();
            Ui.Pick(form, "Add single attribute", f =>
            {
                var type = Ui.Find<TextBox>(f, "txtDataType");
                Ui.Find<TextBox>(f, "txtName").Text = "Title";
                seen.Add(ChangeType(f, "varchar", 50)); seen.Add(type.Text);
                seen.Add(ChangeType(f, "nchar", 10)); seen.Add(type.Text);
                seen.Add(ChangeType(f, "char", 20, "btCancel")); seen.Add(type.Text);
                seen.Add(ChangeType(f, "int")); seen.Add(type.Text);
                seen.Add(ChangeType(f, "nvarchar(max)")); seen.Add(type.Text);
                seen.Add(ChangeType(f, "xml", 0, "btCancel")); seen.Add(type.Text);
                Ok(f);
            });
            // In pairs of what the dialog showed on opening and then txtDataType: the default int
            // becomes varchar(50), then nchar(10); the cancelled char keeps nchar(10) and the
            // dialog still opens on nchar/10; int and nvarchar(max) take no length, and the
            // cancelled xml keeps nvarchar(max).
            Assert.Equal(new[] { "int", "varchar(50)", "varchar/50", "nchar(10)", "nchar/10", "nchar(10)",
                "nchar/10", "int", "int", "nvarchar(max)", "nvarchar(max)", "nvarchar(max)" }, seen);
            Ui.Menu(form, "mnFile_Save");

            var form2 = Ui.Reopen(path);
            Assert.Equal("nvarchar(max)", Ui.Model(form2).Entities.Single().SingleAttributes.Single().DataType);
        }
    }
}
