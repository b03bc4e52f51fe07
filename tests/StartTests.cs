/*
 * Tests what the program does at start: the category list and its selected row, the default
 * settings written on first start and read on the next, a settings file that cannot be read, and
 * the splash form. Each test prepares the files through Harness before Run, and one calls the
 * start's private subs through reflection in the order the start uses.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CheckList.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsTheCategoriesWithTheFirstSelected()
        {
            Harness.Fresh("1;Groceries\n2;Travel\n", "");
            Harness.Run(app =>
            {
                Assert.Equal(new[] { "Groceries", "Travel" }, app.ListTexts("clist"));
                // The first category is selected at start, and the other rows are drawn in bold on
                // a different background.
                Assert.Equal(-16743936, app.Item("clist", 0).BackColor.ToArgb());
                Assert.Equal(-1, app.Item("clist", 1).BackColor.ToArgb());
                Assert.True(app.Item("clist", 1).Font.Bold);
                Assert.Equal("Groceries", app.Text("label1"));
                Assert.Equal(ContentAlignment.MiddleCenter, app.Get<Label>("label1").TextAlign);
                Assert.True(app.Shown("form1"));
                Assert.False(app.Shown("form4"));
            });
        }

        [Fact]
        public void FirstStartWritesDefaultSettingsThatTheNextStartReads()
        {
            Harness.FreshSample();
            Harness.Run(app => Assert.Equal(100, app.Get<elleNex.selteTia>("clist").ItemHeight));
            // The first start writes nine default setting entries.
            Assert.Equal(new[] { "0", "0", "0", "6", "0", "5", "0", "0", "0" }, File.ReadAllLines(Harness.ConfigFile));
            Harness.Run(app =>
            {
                // The fourth entry, 6, is the selected index of combobox2.
                Assert.Equal(6, app.Get<ComboBox>("combobox2").SelectedIndex);
                Assert.Equal("10", app.Get<ComboBox>("combobox3").SelectedItem);
                Assert.Equal(10f, app.Item("clist", 0).Font.Size);
            });
        }

        [Fact]
        public void SettingsThatCannotBeReadAreClosedForTheLinkThatFollows()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                // Only three of the nine entries, so reading the settings fails.
                File.WriteAllLines(Harness.ConfigFile, new[] { "0", "0", "0" });
                File.Delete(Harness.LinkFile);
                // the start's order: the settings, then the link when it is missing
                foreach (string sub in new[] { "__main_load_config", "__main_save_path" })
                    typeof(Dbasic.b4p).GetMethod(sub, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(app.Program, null);
                // The failed read shows one error dialog, and the link file is still written after
                // it, which needs the settings file to have been closed.
                Assert.Single(app.Dialogs);
                Assert.StartsWith("An error occurred on sub _main_load_config.", app.Dialogs[0]);
                app.Dialogs.Clear();
                Assert.Equal(Harness.Dir, File.ReadAllText(Harness.LinkFile).Trim('\uFEFF', '\n'));
            });
        }

        [Fact]
        public void SplashComesFirstAndItsLogoShowsCategories()
        {
            Harness.FreshSample();
            // The ninth entry, "1", makes the splash form4 appear first; clicking its image4 logo
            // moves to the categories in form1.
            File.WriteAllLines(Harness.ConfigFile, new[] { "0", "0", "0", "6", "0", "5", "0", "0", "1" });
            Harness.Run(app =>
            {
                Assert.True(app.Shown("form4"));
                Assert.Same(app.Get<Form>("form4"), app.Program.shownForm);
                app.Click("image4");
                Assert.Same(app.Get<Form>("form1"), app.Program.shownForm);
            });
        }
    }
}
