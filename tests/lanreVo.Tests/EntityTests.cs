/*
 * Tests entities made through the canvas "Add entity" and "Edit" dialogs: their parents, the name
 * checks, the rules for deleting, and what the XML file and a reopened model keep. The helpers
 * work the dialogs by control name. Ok clicks OK and then cancels a dialog that is still open, so
 * a refused name makes an assertion fail instead of leaving the test waiting. A shape placed at
 * (x, y) is hit by clicking inside it at (x+40, y+30), for example (140,130) for the entity at
 * (100,100).
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using lanreVo.Shape;
using Xunit;

namespace lanreVo.Tests
{
    public class EntityTests
    {
        /// <summary>Canvas menu "Add entity" at (x, y): each parent moved across with btIn, then the name.</summary>
        static void AddEntity(frmMain form, int x, int y, string name, params string[] parents)
        {
            // The right-click point is also where the new entity is placed: the entity added at
            // (200,300) is later found at that Location.
            Ui.RightClick(form, x, y);
            Ui.Pick(form, "Add entity", f =>
            {
                foreach (string p in parents)
                {
                    // Each parent is selected by its text before btIn, and the parents are kept in
                    // the order they were moved.
                    Ui.Find<ListBox>(f, "lstEntity").SelectedItem = p;
                    Ui.ClickArrow(f, "btIn");
                }
                Ui.Find<TextBox>(f, "txtName").Text = name;
                Ok(f);
            });
        }

        /// <summary>
        /// Clicks OK, answering a refusal's message box; a dialog the click leaves open is cancelled,
        /// so a refused name fails the test instead of hanging it.
        /// </summary>
        static void Ok(Form f, string ok = "btOK", string cancel = "btCancel")
        {
            // Cleared first so that a result left over from an earlier close cannot pass for OK.
            f.DialogResult = DialogResult.None;
            Ui.Run(() => Ui.Click(f, ok), null, g => { });
            // A result still None means the click left the dialog open, so it is closed with the
            // given cancel button.
            if (f.DialogResult == DialogResult.None) Ui.Click(f, cancel);
        }

        /// <summary>Right-click on the shape at (x, y), then Delete on its menu; the question is answered OK.</summary>
        static void Delete(frmMain form, int x, int y)
        {
            Ui.RightClick(form, x, y);
            Ui.Pick(form, "Delete");
        }

        static erEntity Entity(frmMain form, string name)
        {
            // Single throws when no entity, or more than one, has the name.
            return Ui.Model(form).Entities.Single(e => e.Text == name);
        }

        [Fact]
        public void EntityWithTwoParentsIsAddedEditedSavedAndReopened()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("ER", path);
            AddEntity(form, 100, 100, "Student");
            AddEntity(form, 300, 100, "Teacher");
            AddEntity(form, 200, 300, "Tutor", "Student", "Teacher");
            Assert.Equal(new[] { "Student", "Teacher" }, Entity(form, "Tutor").Parents.Select(p => p.Text));

            object[] parents = null, others = null;
            // (240,330) falls inside Tutor, placed at (200,300).
            Ui.RightClick(form, 240, 330);
            Ui.Pick(form, "Edit", f =>
            {
                // Captured while the dialog is open: lstParents shows Tutor's two parents, and
                // lstEntity stays empty because Tutor's only other entities are already its
                // parents.
                parents = Ui.Find<ListBox>(f, "lstParents").Items.Cast<object>().ToArray();
                others = Ui.Find<ListBox>(f, "lstEntity").Items.Cast<object>().ToArray();
                Ui.Find<TextBox>(f, "txtName").Text = "Assistant";
                Ok(f);
            });
            Assert.Equal(new object[] { "Student", "Teacher" }, parents);
            Assert.Empty(others);
            Ui.Menu(form, "mnFile_Save");

            var form2 = Ui.Reopen(path);
            // The rename replaces Tutor in place, so the order in Entities and in EntityNames is
            // the order of adding.
            Assert.Equal(new[] { "Student", "Teacher", "Assistant" }, Ui.Model(form2).Entities.Select(e => e.Text));
            Assert.Equal(new[] { "Student", "Teacher", "Assistant" }, Ui.Model(form2).EntityNames);
            Assert.Equal(new[] { "Student", "Teacher" }, Entity(form2, "Assistant").Parents.Select(p => p.Text));
            // The reopened parent is the very object listed as Student, not a second entity with
            // the same text.
            Assert.Same(Entity(form2, "Student"), Entity(form2, "Assistant").Parents[0]);
            Assert.Equal(new Point(200, 300), Entity(form2, "Assistant").Location);
        }

        /// <summary>
        /// The name may not be empty nor held by an entity, weak entity, relationship or attribute;
        /// a refused name leaves the dialog open. An edited entity may keep its own name.
        /// </summary>
        [Fact]
        public void EntityNameMustBeNewExceptItsOwn()
        {
            var form = FileMenuTests.NewModel("ER", Ui.NewFile());
            AddEntity(form, 100, 100, "Car");
            Ui.RightClick(form, 300, 300);
            // The weak-entity dialog names its buttons btOk and btCnl, so Ok is told to use them;
            // "Has" is the name given in txtMQH.
            Ui.Pick(form, "Add weak entity", f =>
            {
                Ui.Find<ListBox>(f, "lstEntity").SelectedItem = "Car";
                Ui.ClickArrow(f, "btAdd");
                Ui.Find<TextBox>(f, "txtName").Text = "Wheel";
                Ui.Find<TextBox>(f, "txtMQH").Text = "Has";
                Ok(f, "btOk", "btCnl");
            });
            // (140,130) falls inside Car, so Plate becomes Car's attribute.
            Ui.RedDot(form, new Point(140, 130));
            Ui.Pick(form, "Add single attribute", f =>
            {
                Ui.Find<TextBox>(f, "txtName").Text = "Plate";
                Ok(f);
            });

            Ui.Messages.Clear();
            bool emptyOK = true, stillOpen = false;
            Ui.RightClick(form, 500, 500);
            Ui.Pick(form, "Add entity", f =>
            {
                f.DialogResult = DialogResult.None;
                // A name of spaces only keeps OK off.
                Ui.Find<TextBox>(f, "txtName").Text = "  ";
                emptyOK = Ui.Find<Button>(f, "btOK").Enabled;
                // Each of the four names is already in use as an entity, weak entity, name given
                // in txtMQH, or attribute, so each click is refused with its own message.
                foreach (string name in new[] { "Car", "Wheel", "Has", "Plate" })
                {
                    Ui.Find<TextBox>(f, "txtName").Text = name;
                    Ui.Run(() => Ui.Click(f, "btOK"), null, g => { });
                }
                // Still None after the four refusals means the dialog stayed open all along.
                stillOpen = f.DialogResult == DialogResult.None;
                Ui.Click(f, "btCancel");
            });
            Assert.False(emptyOK);
            Assert.True(stillOpen);
            Assert.Equal(Enumerable.Repeat("This name existed.", 4), Ui.Messages);
            // Wheel is not in Entities either, so only Car is listed.
            Assert.Equal(new[] { "Car" }, Ui.Model(form).Entities.Select(e => e.Text));

            // Editing Car and pressing OK with its own name shows no message (the count stays at
            // 4) and adds no second name.
            Ui.RightClick(form, 140, 130);
            Ui.Pick(form, "Edit", f => Ok(f));
            Assert.Equal(4, Ui.Messages.Count);
            Assert.Equal(new[] { "Car" }, Ui.Model(form).EntityNames);
        }

        [Fact]
        public void ParentIsNotDeletedWhileAChildListsItAndAFreeEntityIsDeleted()
        {
            string path = Ui.NewFile();
            var form = FileMenuTests.NewModel("ER", path);
            AddEntity(form, 100, 100, "Person");
            // Employee lists Person as its parent, which is what makes the first delete below
            // refused.
            AddEntity(form, 300, 100, "Employee", "Person");
            AddEntity(form, 100, 300, "Room");
            Ui.Menu(form, "mnFile_Save");

            Ui.Messages.Clear();
            // Deleting Person shows the question and then the refusal, and Person stays.
            Delete(form, 140, 130);
            Assert.Equal(new[] { "Do you want to delete entity Person ?", "Remove of the relationship related to Person" }, Ui.Messages);
            // (140,330) falls inside Room, which no entity lists as a parent, so Room is removed.
            Delete(form, 140, 330);
            Assert.Equal(new[] { "Person", "Employee" }, Ui.Model(form).Entities.Select(e => e.Text));
            Ui.Menu(form, "mnFile_Save");

            // The saved file is read as plain XML to check that Room's element is gone, not just
            // the shape.
            var doc = new XmlDocument();
            doc.Load(path);
            Assert.Equal(new[] { "Person", "Employee" },
                doc.SelectNodes("/model/entities/entity").Cast<XmlNode>().Select(n => n.Attributes["name"].Value));
            var form2 = Ui.Reopen(path);
            Assert.Equal(new[] { "Person", "Employee" }, Ui.Model(form2).EntityNames);
        }
    }
}
