/*
 * Tests how items behave inside a category: adding, checking, grayed three-state checking,
 * editing, deleting, going back to the categories, and the Item Vault. Each test first resets the
 * data through Harness, then drives the running program through the app handle by tapping lists,
 * pressing buttons and reading tables. It checks results in three places: the rows of table2, the
 * texts shown in plist, and the icon picture of each item. Open must run before any item is
 * tapped, because plist lists only the items of the opened category.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheckList.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// Taps the same clist row twice, which opens that category and fills plist with its items;
        /// a single tap, as in the edit tests, only selects.
        /// </summary>
        private static void Open(App app, int category)
        {
            app.Tap("clist", category);
            app.Tap("clist", category);
        }

        /// <summary>
        /// Two taps on one plist row move the item's check state one step on; in the edit and
        /// delete tests a single tap selects instead.
        /// </summary>
        private static void Check(App app, int item)
        {
            app.Tap("plist", item);
            app.Tap("plist", item);
        }

        /// <summary>
        /// Returns the image of a named PictureBox, so tests can use Assert.Same to check which
        /// shared image an item is drawing.
        /// </summary>
        private static Image Icon(App app, string name)
        {
            return app.Get<PictureBox>(name).Image;
        }

        [Fact]
        public void NewItemIsAddedUnchecked()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                Open(app, 1);
                app.Add("imagebutton12", "Tickets");
                // Category 1 is the second category, whose code is 2, so the row is code 2, the
                // new name and state 0 (unchecked).
                Assert.Contains("2;Tickets;0", app.Rows("table2"));
                Assert.Equal(new[] { "Passport", "Tickets" }, app.ListTexts("plist"));
                Assert.Same(Icon(app, "ch0"), app.Item("plist", 1).Picture);
            });
        }

        [Fact]
        public void TappingAnItemTwiceChecksAndUnchecksIt()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                Open(app, 0);
                Check(app, 0);
                // One double tap takes Milk from state 0 to state 2, which is drawn with the ch1
                // icon.
                Assert.Equal("1;Milk;2", app.Rows("table2")[0]);
                Assert.Same(Icon(app, "ch1"), app.Item("plist", 0).Picture);
                Check(app, 0);
                Assert.Equal("1;Milk;0", app.Rows("table2")[0]);
                Assert.Same(Icon(app, "ch0"), app.Item("plist", 0).Picture);
            });
        }

        [Fact]
        public void GrayedCheckboxesCycleThroughThreeStates()
        {
            Harness.FreshSample();
            // The eighth entry, "1", is the only one that differs from the defaults written on
            // first start; it turns on the grayed three-state checkboxes that this test cycles
            // through.
            File.WriteAllLines(Harness.ConfigFile, new[] { "0", "0", "0", "6", "0", "5", "0", "1", "0" });
            Harness.Run(app =>
            {
                Open(app, 0);
                // In three-state mode each double tap steps 0 → 1 → 2 → 0, so the loop ends back
                // at 0.
                foreach (string state in new[] { "1", "2", "0" })
                {
                    Check(app, 0);
                    Assert.Equal("1;Milk;" + state, app.Rows("table2")[0]);
                }
                // A fourth double tap gives state 1 again, which is drawn with the grayed ch0g
                // icon.
                Check(app, 0);
                Assert.Same(Icon(app, "ch0g"), app.Item("plist", 0).Picture);
            });
        }

        [Fact]
        public void EditRenamesMovesAndCopiesAnItem()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                Open(app, 0);
                app.Tap("plist", 1);
                app.Press("imagebutton13");
                ComboBox categories = app.Get<ComboBox>("combobox1");
                // The category choice lists every category and then the vault, and it opens with
                // the item's own category selected.
                Assert.Equal(new[] { "Groceries", "Travel", "- ITEM VAULT -" }, categories.Items.Cast<string>());
                Assert.Equal("Groceries", categories.SelectedItem);
                Assert.Equal("Bread", app.Text("textbox1"));
                app.SetText("textbox1", "Rye bread");
                app.Press("imagebutton22");
                // Renaming leaves the row at the same place with the same category code.
                Assert.Equal("1;Rye bread;0", app.Rows("table2")[1]);
                Assert.Equal(new[] { "Milk", "Rye bread" }, app.ListTexts("plist"));

                app.Press("imagebutton13");
                // Index 1 is Travel, so the row takes code 2 and Bread leaves the Groceries list.
                categories.SelectedIndex = 1;
                app.Press("imagebutton22");
                Assert.Equal("2;Rye bread;0", app.Rows("table2")[1]);
                Assert.Equal(new[] { "Milk" }, app.ListTexts("plist"));

                app.Tap("plist", 0);
                app.Press("imagebutton13");
                categories.SelectedIndex = 2;
                // With radiobtn1 checked, saving to the vault (index 2) copies instead of moving:
                // Milk stays in category 1, a code-1000 copy is appended, and plist is unchanged.
                app.Get<RadioButton>("radiobtn1").Checked = true;
                app.Press("imagebutton22");
                Assert.Equal("1;Milk;0", app.Rows("table2")[0]);
                Assert.Equal("1000;Milk;0", app.Rows("table2").Last());
                Assert.Equal(new[] { "Milk" }, app.ListTexts("plist"));
            });
        }

        [Fact]
        public void DeleteRemovesTheSelectedItem()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                Open(app, 0);
                app.Tap("plist", 1);
                app.Press("imagebutton14");
                // Deleting asks for confirmation once; the assertions that follow show that the
                // row is gone after it.
                Assert.Equal(new[] { "Are you sure that you want to delete this Item?" }, app.Dialogs);
                Assert.DoesNotContain("1;Bread;2", app.Rows("table2"));
                Assert.Equal(new[] { "Milk" }, app.ListTexts("plist"));
            });
        }

        [Fact]
        public void BackShowsCategoriesWithTheSelectedTitle()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                // imagebutton7 opens the vault; imagebutton11 returns to form1, which shows the
                // title of the selected category.
                app.Press("imagebutton7");
                app.Press("imagebutton11");
                Assert.Same(app.Get<Form>("form1"), app.Program.shownForm);
                Assert.Equal("Groceries", app.Text("label1"));
            });
        }

        [Fact]
        public void VaultListsItsItemsOrSaysItIsEmpty()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                app.Press("imagebutton7");
                Assert.Same(app.Get<Form>("form2"), app.Program.shownForm);
                Assert.Equal("- ITEM VAULT -", app.Text("label2"));
                Assert.Equal(new[] { "Old map" }, app.ListTexts("plist"));
            });
            // Only a Milk row exists now, so the vault has no items: the program shows a message
            // and does not show form2.
            Harness.Fresh(Harness.Categories, "1;Milk;0\n");
            Harness.Run(app =>
            {
                app.Press("imagebutton7");
                Assert.Equal(new[] { "Your Item Vault is empty..." }, app.Dialogs);
                Assert.False(app.Shown("form2"));
            });
        }
    }
}
