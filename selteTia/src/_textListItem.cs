/*
 * A list item that draws one line of text, vertically centred in the item's last drawn rectangle,
 * and then raises Paint for extra custom drawing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace elleNex
{
    public class _textListItem : _listItem
    {
        private string _text = "------";
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        private int _TextPadding = 5;
        public int TextPadding
        {
            get
            {
                return _TextPadding;
            }
            set
            {
                _TextPadding = value;
            }
        }
        
        
        public override void drawInner(System.Drawing.Graphics g, Brush brush1)
        {
            float yVert;
            Rectangle r = BoundsLastDisplayed;
            // The y position is the vertical centre of the rectangle minus half the height of "A",
            // which is measured once and cached in fontCorrection until Font changes. For example,
            // Top 40, Height 30 and an 18-pixel "A" give 55 - 9 = 46.
            yVert = ((r.Height / 2) + BoundsLastDisplayed.Top);
            
            if(fontCorrection == 0)
                fontCorrection = (int)(g.MeasureString("A", this.Font).Height / 2);
            
            yVert -= fontCorrection;

            // X is TextPadding alone, not offset by the rectangle's X.
            g.DrawString(Text, Font, _TextStringBrush, TextPadding, yVert);

            if (Paint != null)
            {
                Paint(this, new PaintEventArgs(g, BoundsLastDisplayed));
            }

        }

        public _textListItem(string text, _iListInner list) : base(list)
        {
            Text = text;
        }

    }
}
