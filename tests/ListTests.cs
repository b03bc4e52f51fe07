/*
 * Tests the scrolling list control selteTia and its inner control _iListInner directly. Mouse
 * events are raised by calling Control's protected OnMouse handlers through reflection, and each
 * scroll step is taken by calling the private moverTimer_Tick at once, so drags and flings run in
 * order without waiting for a real timer. Other tests cover adding, removing and clearing items,
 * forwarding size and state to the inner control, and drawing each kind of item into a bitmap
 * whose pixels are then read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using elleNex;
using Xunit;

namespace CheckList.Tests
{
    public class ListTests
    {
        /// <summary>
        /// Sends a left-button event at x = 100 and the given y; what must be Down, Move or Up, to
        /// build the name of the protected Control method.
        /// </summary>
        private static void Mouse(Control list, string what, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, y, 0) });
        }

        /// <summary>
        /// Runs one scroll step at once by passing the list's own timer as the sender.
        /// </summary>
        private static void Tick(_iListInner list)
        {
            typeof(_iListInner).GetMethod("moverTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { list.moverTimer, EventArgs.Empty });
        }

        [Fact]
        public void DragScrollsOnToTheEndAndATapClicksTheItemUnderIt()
        {
            // Twelve categories at 100 pixels each give a list taller than the control, so a drag
            // can scroll it.
            Harness.Fresh(string.Concat(Enumerable.Range(1, 12).Select(i => i + ";Category " + i + "\n")), "");
            _iListInner inner = null;
            Harness.Run(app =>
            {
                selteTia list = app.Get<selteTia>("clist");
                inner = list.ControlRef;
                int downs = 0, ups = 0;
                inner.MouseDown += (s, e) => downs++;
                inner.MouseUp += (s, e) => ups++;
                // Dragging from y = 400 up to y = 100 moves the list by 300 pixels; with 100-pixel
                // rows the first row shown becomes row 3.
                Mouse(inner, "Down", 400);
                Mouse(inner, "Move", 100);
                Tick(inner);
                Assert.Equal(-300, list.VerticalOffsetPixels);
                Assert.Equal(3, list.IndexFirstShown);
                // The pause before release comes between the last move and the release; the fling
                // then carries on over the following ticks.
                Thread.Sleep(100);
                Mouse(inner, "Up", 100);
                // A hundred ticks are enough for the fling to stop at the end, where the offset
                // equals the control height plus 1 minus the 1200 pixels of the twelve rows.
                for (int i = 0; i < 100; i++) Tick(inner);
                Assert.Equal(inner.getHeight + 1 - 12 * 100, list.VerticalOffsetPixels);

                // A press and release at the same point, 60 ms apart, counts as a tap on the row
                // at y = 50, which is the first row shown.
                Mouse(inner, "Down", 50);
                Thread.Sleep(60);
                Mouse(inner, "Up", 50);
                Assert.Equal(list.IndexFirstShown, list.LastClickedIndex);
                // Categories are numbered from 1 and rows from 0, so row n shows "Category n+1" in
                // label1.
                Assert.Equal("Category " + (list.IndexFirstShown + 1), app.Text("label1"));
                // Each raw press and release raised the public MouseDown and MouseUp once, for two
                // of each over the drag and the tap.
                Assert.Equal(new[] { 2, 2 }, new[] { downs, ups });
            });
            // the program's end disposes the list, which stops its scroll timer
            Assert.True(inner.IsDisposed);
            Assert.False(inner.moverTimer.Enabled);
        }

        [Fact]
        public void ItemsAreInsertedRemovedAndCleared()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                selteTia list = app.Get<selteTia>("clist");
                _listItem first = list.GetItem(0);
                // Camping goes in at 0 ahead of Groceries; Groceries is then removed by reference,
                // and RemoveAt(2) is called on what is left, which the assertion shows is Camping
                // and Travel.
                list.InsertAt(list.AddFromString("Camping", -1, -16777216), 0);
                list.Remove(first);
                list.RemoveAt(2);
                Assert.Equal(new[] { "Camping", "Travel" }, app.ListTexts("clist"));
                list.IndexFirstShown = 0;
                Assert.Equal(0, list.VerticalOffsetPixels);
                int resized = 0;
                list.ControlRef.Resize += (s, e) => resized++;
                // A height set on selteTia reaches the inner control and raises exactly one
                // Resize.
                list.Height = 300;
                Assert.Equal(1, resized);
                list.Enabled = false;
                list.Visible = false;
                Assert.False(list.ControlRef.Enabled || list.ControlRef.Visible);
                list.Clear();
                Assert.Equal(0, list.Count);
            });
        }

        [Fact]
        public void SpeedZeroAndASlowReleaseStopTheList()
        {
            Harness.Fresh(string.Concat(Enumerable.Range(1, 12).Select(i => i + ";Category " + i + "\n")), "");
            Harness.Run(app =>
            {
                // a speed of zero drops a drag that the timer has not moved yet
                selteTia list = app.Get<selteTia>("clist");
                // The speed is nonzero while the drag is made, so the drag is recorded before the
                // speed is set to zero.
                list.Speed = 50;
                Mouse(list.ControlRef, "Down", 400);
                Mouse(list.ControlRef, "Move", 100);
                list.Speed = 0;
                Tick(list.ControlRef);
                Assert.Equal(0, list.VerticalOffsetPixels);

                // the first list, made before the scale is known, stops a slow release as the others do
                _iListInner.scaleY = 0;
                selteTia first = new selteTia(app.Get<Form>("form1"), 0, 100, 480, 400);
                for (int i = 0; i < 12; i++) first.AddFromString("Item " + i, -1, -16777216);
                Mouse(first.ControlRef, "Down", 400);
                // A 30-pixel move followed by a release at the same place is a slow release; after
                // the tick the list must still be at offset 0.
                Mouse(first.ControlRef, "Move", 370);
                Mouse(first.ControlRef, "Up", 370);
                first.Speed = 30;
                Tick(first.ControlRef);
                Assert.Equal(0, first.VerticalOffsetPixels);
                first.Dispose();
            });
        }

        /// <summary>
        /// Draws one item into a 480×100 bitmap, passing null as the second argument of draw, and
        /// reads a single pixel.
        /// </summary>
        private static Color Pixel(_listItem item, int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(480, 100))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    item.draw(g, null, new Rectangle(0, 0, 480, 100));
                return bitmap.GetPixel(x, y);
            }
        }

        [Fact]
        public void AddFromStringAddsTextBitmapAndGradientItemsThatDraw()
        {
            Harness.FreshSample();
            Harness.Run(app =>
            {
                selteTia list = new selteTia(app.Get<Form>("form1"));
                string file = Path.Combine(Harness.Dir, "red.png");
                using (Bitmap red = new Bitmap(10, 10))
                {
                    using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                    red.Save(file);
                }
                _listItem text = list.AddFromString("Text", Color.Blue.ToArgb(), Color.White.ToArgb());
                _listItem fromFile = list.AddFromString("File", file, Color.Blue.ToArgb(), Color.White.ToArgb());
                _listItem bitmap = list.AddFromString("Bitmap", new Bitmap(file), Color.Blue.ToArgb(), Color.White.ToArgb());
                // Black to white with a picture from the file at 0, 0, 10, 10; the tests expect
                // the picture at the top left and a gradient running from dark at the top to light
                // at the bottom.
                _listItem gradient = list.AddFromString("Gradient", Color.Black.ToArgb(), Color.White.ToArgb(),
                    Color.Red.ToArgb(), 10, 20, file, 0, 0, 10, 10);
                // The start and end colors are the same, so the item is made with the normal fill
                // and not the gradient.
                _listItem flat = list.AddFromString("Flat", Color.Blue.ToArgb(), Color.Blue.ToArgb(),
                    Color.Red.ToArgb(), 10, 20, null, 0, 0, 0, 0);
                Assert.Equal(5, list.Count);
                Assert.Equal(_listItem._itemFillTypes.gradient, ((_pictureListItem)gradient).FillType);
                Assert.Equal(_listItem._itemFillTypes.normal, ((_pictureListItem)flat).FillType);
                Assert.Equal(Color.Blue.ToArgb(), Pixel(text, 400, 50).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Pixel(fromFile, 5, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Pixel(bitmap, 5, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Pixel(gradient, 5, 5).ToArgb());
                Assert.True(Pixel(gradient, 400, 4).GetBrightness() < 0.1);
                Assert.True(Pixel(gradient, 400, 95).GetBrightness() > 0.9);
                _pictureListItem switched = new _pictureListItem("Switched", null, _listItem._itemFillTypes.gradient,
                    Color.Black, Color.White, list.ControlRef);
                // After switching to the normal fill, the item draws its first color, black, even
                // at the bottom where a gradient would be light.
                switched.FillType = _listItem._itemFillTypes.normal;
                Assert.Equal(Color.Black.ToArgb(), Pixel(switched, 400, 95).ToArgb());
                // the gradients of a former item size are let go
                Bitmap wide = list.ControlRef.gradientCache.GetBitmap(new Size(480, 100), Color.Black, Color.White);
                list.ControlRef.gradientCache.GetBitmap(new Size(240, 100), Color.Black, Color.White);
                // Asking for a new size disposes the earlier bitmap; reading Width from a disposed
                // GDI+ Bitmap throws ArgumentException.
                Assert.Throws<ArgumentException>(() => wide.Width);
                list.Dispose();
            });
        }
    }
}
