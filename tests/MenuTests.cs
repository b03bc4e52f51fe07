using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheckList.Tests
{
    public class MenuTests
    {
        [Fact]
        public void ChangeOrderMovesTheSelectedCategoryAndStoresTheOrder()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                app.Tap("clist", 1);
                app.Menu("menu46");
                ListBox names = app.Get<ListBox>("listbox1");
                Assert.Equal(0, names.SelectedIndex);
                app.Press("imagebutton9");
                Assert.Equal(new[] { "Travel", "Groceries" }, names.Items.Cast<string>());
                Assert.Equal(1, names.SelectedIndex);
                app.Press("imagebutton72");
                Assert.Equal(new[] { "2;Travel", "1;Groceries" }, app.Rows("table1"));
                Assert.Equal(new[] { "Travel", "Groceries" }, app.ListTexts("clist"));
                Assert.Equal(-16743936, app.Item("clist", 0).BackColor.ToArgb());
                Assert.Equal(-1, app.Item("clist", 1).BackColor.ToArgb());
            });
        }
    }
}
