/*
 * Drives the category screen through Harness as a user would: each test writes fresh CSV data,
 * starts the program, taps lists and presses image buttons, then checks table rows, list texts,
 * label1 and the recorded message boxes, which get their first button, so confirmations go
 * through.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CheckList.Tests
{
    public class CategoryTests
    {
        [Fact]
        public void FirstTapSelectsACategoryAndSecondOpensItsItems()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                // The first tap only selects: Travel takes the selection colour, Groceries loses
                // it, label1 names it and form2 stays hidden.
                app.Tap("clist", 1);
                Assert.Equal(-16743936, app.Item("clist", 1).BackColor.ToArgb());
                Assert.Equal(-1, app.Item("clist", 0).BackColor.ToArgb());
                Assert.Equal("Travel", app.Text("label1"));
                Assert.False(app.Shown("form2"));
                // A second tap on the selected item opens form2 with that category's items; in the
                // sample only Passport has category 2, and 1000 matches no category.
                app.Tap("clist", 1);
                Assert.Same(app.Get<Form>("form2"), app.Program.shownForm);
                Assert.Equal(new[] { "Passport" }, app.ListTexts("plist"));
                Assert.Same(app.Get<PictureBox>("ch0").Image, app.Item("plist", 0).Picture);
            });
        }

        [Fact]
        public void NewCategoryTakesTheNextCodeAndXCancels()
        {
            Harness.FreshSample();
            // The counter says 2 and the table holds codes 1 and 2, so Camping takes 3, Garden 4,
            // and the file ends at 4.
            File.WriteAllText(Harness.IndexFile, "2\n");
            Harness.Run(app =>
            {
                app.Add("imagebutton2", "Camping");
                Assert.False(app.Shown("form3"));
                app.Add("imagebutton2", "Garden");
                // A third new entry is typed and left through imagebutton23, so no row is added
                // and the counter stays at 4.
                app.Press("imagebutton2");
                app.SetText("textbox1", "Never");
                app.Press("imagebutton23");
                Assert.False(app.Shown("form3"));
                Assert.Equal(new[] { "1;Groceries", "2;Travel", "3;Camping", "4;Garden" }, app.Rows("table1"));
                Assert.Equal(new[] { "Groceries", "Travel", "Camping", "Garden" }, app.ListTexts("clist"));
            });
            Assert.Equal("4", File.ReadAllText(Harness.IndexFile).Trim());
        }

        [Fact]
        public void FirstCategoryOfAnEmptyListIsSelected()
        {
            // With header lines only, the first category added is selected without any tap.
            Harness.Fresh("", "");
            Harness.Run(app =>
            {
                app.Add("imagebutton2", "Camping");
                Assert.Equal(new[] { "1;Camping" }, app.Rows("table1"));
                Assert.Equal("Camping", app.Text("label1"));
                Assert.Equal(-16743936, app.Item("clist", 0).BackColor.ToArgb());
            });
        }

        [Fact]
        public void EditRenamesTheSelectedCategory()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                // Edit opens form3 filled with the selected name; saving renames row 2 in place,
                // keeping code 2, and label1 follows.
                app.Tap("clist", 1);
                app.Press("imagebutton3");
                Assert.True(app.Shown("form3"));
                Assert.Equal("Travel", app.Text("textbox1"));
                app.SetText("textbox1", "Trips");
                app.Press("imagebutton22");
                Assert.Equal(new[] { "1;Groceries", "2;Trips" }, app.Rows("table1"));
                Assert.Equal(new[] { "Groceries", "Trips" }, app.ListTexts("clist"));
                Assert.Equal("Trips", app.Text("label1"));
            });
        }

        [Fact]
        public void DeleteRemovesAnEmptyCategoryAndRefusesOneWithItems()
        {
            Harness.Fresh("1;Groceries\n2;Travel\n3;Empty\n", "1;Milk;0\n");
            Harness.Run(app =>
            {
                // Dialogs counts every message box since start, so the refusal, given before any
                // tap, is the second one recorded.
                app.Press("imagebutton4");
                Assert.Equal("There are existing Items of that Category. Delete the Items first and then try again...", app.Dialogs[1]);
                app.Tap("clist", 2);
                app.Press("imagebutton4");
                // Answered with its first button, the confirmation deletes Empty and the selection
                // moves to Travel.
                Assert.Equal("Are you sure that you want to delete this Category?", app.Dialogs[2]);
                Assert.Equal(new[] { "1;Groceries", "2;Travel" }, app.Rows("table1"));
                Assert.Equal(new[] { "Groceries", "Travel" }, app.ListTexts("clist"));
                Assert.Equal("Travel", app.Text("label1"));
            });
        }

        [Fact]
        public void EditAndDeleteDoNothingOnEmptyLists()
        {
            Harness.Fresh("", "");
            Harness.Run(app =>
            {
                app.Press("imagebutton3");
                app.Press("imagebutton4");
                app.Add("imagebutton2", "Camping");
                // The two taps open Camping's item screen, which has no items, before
                // imagebutton13 and imagebutton14 are pressed.
                app.Tap("clist", 0);
                app.Tap("clist", 0);
                app.Press("imagebutton13");
                app.Press("imagebutton14");
                Assert.False(app.Shown("form3"));
                Assert.Empty(app.Dialogs);
            });
        }
    }
}
