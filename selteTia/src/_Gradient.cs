/*
 * Fills a rectangle with a vertical linear gradient, the start colour at its top edge blending to
 * the end colour at its bottom edge.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace elleNex
{
    public class _Gradient
    {
        public enum _FillDirection
        {
            TopToBottom
        }

        public static void Fill(Graphics g, Rectangle rect, Color start, Color end)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, start, end, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }
        }
    }
}
