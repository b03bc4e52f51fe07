using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace elleNex
{
    public class _Gradient
    {
        public enum _FillDirection
        {
            TopToBottom,
            LeftToRight
        }

        public static void Fill(Graphics g, Rectangle rect, Color start, Color end, _FillDirection direction)
        {
            LinearGradientMode mode = direction == _FillDirection.TopToBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, start, end, mode))
            {
                g.FillRectangle(brush, rect);
            }
        }
    }
}
