/*
 * Draws a list item's background, either with the given brush or with a cached gradient bitmap
 * from the item's list, then frames it when the list asks for frames.
 */
using System.Drawing;

namespace elleNex
{
    public class _itemDrawer
    {
        protected _listItem item;

        public _itemDrawer(_listItem item)
        {
            this.item = item;
        }

        public void setItem(_listItem item)
        {
            this.item = item;
        }

        public virtual void drawBackground(Brush backgroundBrush, Rectangle rect, Graphics g)
        {
            g.FillRectangle(backgroundBrush, rect);
            drawFrame(rect, g);
        }

        protected void drawFrame(Rectangle rect, Graphics g)
        {
            if (item.lblList != null && item.lblList.DrawRectAroundItems)
                g.DrawRectangle(item.lblList.ListBackPen, rect);
        }
    }

    public class _itemGradientDrawer : _itemDrawer
    {
        public _itemGradientDrawer(_listItem item)
            : base(item)
        {
        }

        public override void drawBackground(Brush backgroundBrush, Rectangle rect, Graphics g)
        {
            // Here the item must belong to a list, since lblList is read directly; the gradient
            // runs from BackColor at the top to BackColor2 at the bottom, and the brush is not
            // used.
            g.DrawImage(item.lblList.gradientCache.GetBitmap(rect.Size, item.BackColor, item.BackColor2), rect.X, rect.Y);
            drawFrame(rect, g);
        }
    }
}
