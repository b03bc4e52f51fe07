/*
 * Caches gradient bitmaps painted by _Gradient.Fill, keyed by size and both colours, so repainting
 * a list item reuses an image instead of redrawing the gradient.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using elleNex;

namespace bCache {
    public class _GradientBitmapsCache : IDisposable {

        private Dictionary<string, Bitmap> bitmaps = new Dictionary<string, Bitmap>();
        private Size cachedSize;

        // keeps the bitmaps of one size, the size of the list's items
        public Bitmap GetBitmap(Size size, Color start, Color end) {
            // A Bitmap cannot have a zero side, so a 0×20 request becomes 1×20.
            size = new Size(Math.Max(1, size.Width), Math.Max(1, size.Height));
            // Bitmaps handed out before a size change are disposed here, so a caller must draw
            // with one at once rather than keep it.
            if (size != cachedSize) {
                Dispose();
                cachedSize = size;
            }
            string key = size + " " + start.ToArgb() + " " + end.ToArgb();
            Bitmap bitmap;
            if (!bitmaps.TryGetValue(key, out bitmap)) {
                bitmap = new Bitmap(size.Width, size.Height);
                using (Graphics g = Graphics.FromImage(bitmap)) {
                    _Gradient.Fill(g, new Rectangle(Point.Empty, size), start, end);
                }
                bitmaps[key] = bitmap;
            }
            return bitmap;
        }

        public void Dispose() {
            foreach (Bitmap bitmap in bitmaps.Values) {
                bitmap.Dispose();
            }
            bitmaps.Clear();
        }
    }
}
