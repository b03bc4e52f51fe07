/*
 * Tests the menu commands: saving, settings, changing the order of categories and items, help,
 * about, rebuilding the link file and exit. Many tests write the config and index files before
 * Harness.Run, so that they start in a known state, and then check both the open program and the
 * files it leaves behind. Some tests call Run twice, so the second start reads back what the first
 * one wrote.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheckList.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Differs from the defaults only in its seventh entry, "1", which makes saving show its
        /// "Data saved successfully" message.
        /// </summary>
        private static readonly string[] DialogSettings = { "0", "0", "0", "6", "0", "5", "1", "0", "0" };

        [Fact]
        public void SaveWritesTheChangesThatTheNextStartLists()
        {
            Harness.FreshSample();
            File.WriteAllLines(Harness.ConfigFile, DialogSettings);
            // With the index at 2, the next category added takes code 3.
            File.WriteAllText(Harness.IndexFile, "2\n");
            Harness.Run(app =>
            {
                // A name with a semicolon and quotes is later written as one quoted CSV field with
                // its quotes doubled.
                app.Add("imagebutton2", "Camping; \"big\" tent");
                app.Tap("clist", 0);
                app.Tap("clist", 0);
                app.Tap("plist", 0);
                app.Tap("plist", 0);
                app.Menu("menu4");
                Assert.Equal(new[] { "Data saved successfully" }, app.Dialogs);
            });
            Assert.Equal("3;\"Camping; \"\"big\"\" tent\"", File.ReadAllLines(Harness.DataFile("categories.csv")).Last());
            Assert.Equal("1;Milk;2", File.ReadAllLines(Harness.DataFile("items.csv"))[1]);
            Harness.Run(app =>
            {
                // The second start reads the quoted field back to the original name and draws Milk
                // with the checked ch1 icon.
                Assert.Equal("Camping; \"big\" tent", app.ListTexts("clist").Last());
                app.Tap("clist", 0);
                app.Tap("clist", 0);
                Assert.Same(app.Get<PictureBox>("ch1").Image, app.Item("plist", 0).Picture);
            });
        }

        [Fact]
        public void SaveWritesNothingWhenNothingChanged()
        {
            Harness.FreshSample();
            File.WriteAllLines(Harness.ConfigFile, DialogSettings);
            Harness.Run(app => app.Menu("menu2"));
            // With no changes, saving leaves categories.csv exactly as the harness wrote it.
            Assert.Equal("code;name\n" + Harness.Categories, File.ReadAllText(Harness.DataFile("categories.csv")));
            // nor again after a save without its message, with the default settings
            File.Delete(Harness.ConfigFile);
            File.WriteAllText(Harness.IndexFile, "2\n");
            Harness.Run(app =>
            {
                app.Add("imagebutton2", "Camping");
                app.Menu("menu2");
                Assert.Equal("3;Camping", File.ReadAllLines(Harness.DataFile("categories.csv")).Last());
                // Writing the file to just its header, then saving with no further changes, shows
                // that a save with nothing changed does not rewrite the file, because the header
                // alone remains.
                File.WriteAllText(Harness.DataFile("categories.csv"), "code;name\n");
                app.Menu("menu2");
                // With the default settings the save shows no message.
                Assert.Empty(app.Dialogs);
            });
            Assert.Equal("code;name\n", File.ReadAllText(Harness.DataFile("categories.csv")));
        }

        [Fact]
        public void SettingsAreSavedAppliedAndReadBack()
        {
            Harness.Fresh(Harness.Categories, "1;Milk;1\n");
            Harness.Run(app =>
            {
                app.Menu("menu7");
                Assert.Same(app.Get<Form>("form6"), app.Program.shownForm);
                foreach (string box in new[] { "checkbox2", "checkbox3", "checkbox4", "checkbox5" })
                    app.Get<CheckBox>(box).Checked = true;
                // Index 0 of combobox2 is the row height of 40 that the assertions below expect;
                // it is saved as the fourth config entry, "0".
                app.Get<ComboBox>("combobox2").SelectedIndex = 0;
                app.Get<ComboBox>("combobox3").SelectedItem = "12";
                app.Press("imagebutton62");
                Assert.Equal(new[] { "Settings saved and adapted successfully" }, app.Dialogs);
                Assert.False(app.Shown("form6"));
                Assert.True(app.Get<System.Hardware>("hw").backLightOn);
                Assert.Equal(40, app.Get<elleNex.selteTia>("clist").ItemHeight);
                Assert.Equal(12f, app.Item("clist", 0).Font.Size);
                // After the settings are applied, Milk's stored state of 1 reads back as 2.
                Assert.Equal(new[] { "1;Milk;2" }, app.Rows("table2"));
            });
            Assert.Equal(new[] { "0", "1", "1", "0", "1", "7", "1", "0", "0" }, File.ReadAllLines(Harness.ConfigFile));
            Harness.Run(app =>
            {
                Assert.True(app.Get<System.Hardware>("hw").backLightOn);
                Assert.Equal(40, app.Get<elleNex.selteTia>("plist").ItemHeight);
                app.Menu("menu7");
                // imagebutton63 closes the settings form without saving them.
                app.Press("imagebutton63");
                Assert.False(app.Shown("form6"));
                app.Menu("menu7");
                // checkbox2 alone turns the backlight on or off.
                app.Get<CheckBox>("checkbox2").Checked = false;
                app.Press("imagebutton62");
                Assert.False(app.Get<System.Hardware>("hw").backLightOn);
            });
        }

        [Fact]
        public void ChangeOrderMovesTheSelectedCategoryAndStoresTheOrder()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                // A single tap selects Travel; the order form still opens with index 0 selected.
                app.Tap("clist", 1);
                app.Menu("menu46");
                ListBox names = app.Get<ListBox>("listbox1");
                Assert.Equal(0, names.SelectedIndex);
                // imagebutton9 moves the selected entry down and the selection follows it.
                app.Press("imagebutton9");
                Assert.Equal(new[] { "Travel", "Groceries" }, names.Items.Cast<string>());
                Assert.Equal(1, names.SelectedIndex);
                // Applying rewrites table1 in the new order and redraws clist with the colors and
                // bold font that the start gives to the selected and other rows.
                app.Press("imagebutton72");
                Assert.Equal(new[] { "2;Travel", "1;Groceries" }, app.Rows("table1"));
                Assert.Equal(new[] { "Travel", "Groceries" }, app.ListTexts("clist"));
                Assert.True(app.Item("clist", 1).Font.Bold);
                Assert.Equal(-16743936, app.Item("clist", 0).BackColor.ToArgb());
                Assert.Equal(-1, app.Item("clist", 1).BackColor.ToArgb());
            });
        }

        [Fact]
        public void ChangeOrderKeepsTheEndsAndXLeavesTheOrder()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                app.Tap("clist", 0);
                app.Tap("clist", 0);
                app.Menu("menu37");
                ListBox names = app.Get<ListBox>("listbox1");
                // imagebutton8 moves up; on the first entry it does nothing, and imagebutton9 on
                // the last entry does nothing either.
                app.Press("imagebutton8");
                Assert.Equal(new[] { "Milk", "Bread" }, names.Items.Cast<string>());
                names.SelectedIndex = 1;
                app.Press("imagebutton9");
                Assert.Equal(new[] { "Milk", "Bread" }, names.Items.Cast<string>());
                app.Press("imagebutton8");
                // imagebutton73 closes the form and leaves the list in its previous order.
                app.Press("imagebutton73");
                Assert.False(app.Shown("form7"));
                Assert.Equal(new[] { "Milk", "Bread" }, app.ListTexts("plist"));
                app.Menu("menu37");
                names.SelectedIndex = 1;
                app.Press("imagebutton8");
                app.Press("imagebutton72");
                // Applying the new order rewrites the rows of table2 and keeps Bread's checked
                // state.
                Assert.Equal(new[] { "1;Bread;2", "1;Milk;0" }, app.Rows("table2").Take(2));
                Assert.Equal(new[] { "Bread", "Milk" }, app.ListTexts("plist"));
                Assert.Equal(-16743936, app.Item("plist", 1).BackColor.ToArgb());
            });
        }

        [Fact]
        public void HelpShowsTheIconsAndTextsAndCloses()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                app.Menu("menu25");
                Assert.Same(app.Get<Form>("form5"), app.Program.shownForm);
                // Images 6 to 10 and their labels, each label holding a title that ends with a
                // colon and a line break.
                foreach (int i in Enumerable.Range(6, 5))
                {
                    Assert.NotNull(app.Get<PictureBox>("image" + i).Image);
                    Assert.Contains(":\r\n", app.Text("label" + i));
                }
                app.Menu("menu26");
                Assert.False(app.Shown("form5"));
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Harness.FreshSample();
            List<string> dialogs = Harness.Run(app =>
            {
                app.Menu("menu10");
                app.Menu("menu33");
            });
            // Run returns every dialog shown; both menu entries show the same version text.
            Assert.Equal(2, dialogs.Count(d => d.StartsWith("Check List version 2.1\r\n")));
        }

        [Fact]
        public void ReconstructConnectionLinkWritesTheProgramFolder()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                // The start writes the program folder into the link file; the trim removes a
                // leading byte-order mark and the newline.
                Assert.Equal(Harness.Dir, File.ReadAllText(Harness.LinkFile).Trim('\uFEFF', '\n'));
                File.Delete(Harness.LinkFile);
                app.Menu("menu28");
                Assert.Equal(app.Program.b4pdir, File.ReadAllText(Harness.LinkFile).Trim('\uFEFF', '\n'));
            });
        }

        [Fact]
        public void ExitEndsTheProgramAndSavesWithSaveOnExit()
        {
            Harness.FreshSample();
            // The first entry, "1", saves the data on exit, so Camping reaches the file without
            // any save command.
            File.WriteAllLines(Harness.ConfigFile, new[] { "1", "0", "0", "6", "0", "5", "0", "0", "0" });
            File.WriteAllText(Harness.IndexFile, "2\n");
            Harness.Run(app =>
            {
                app.Add("imagebutton2", "Camping");
                app.Menu("menu12");
                Assert.True(app.Program.mainForm.IsDisposed);
            });
            Assert.Equal("3;Camping", File.ReadAllLines(Harness.DataFile("categories.csv")).Last());
        }
    }
}
