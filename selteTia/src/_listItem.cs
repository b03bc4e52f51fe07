/*
 * Models one entry of a list control: it holds the entry's colours, font and a drawer object, and
 * paints itself when the owning list asks it to. The list is held in lblList. Whenever a visible
 * setting changes and the item is attached, the list is told to repaint through MyRefresh.
 * Painting goes through draw, which fills the background via the drawer, records the rectangle,
 * then calls drawInner, which subclasses override to add content. A background colour change can
 * be animated in ten timer steps instead of being applied at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace elleNex
{
    public class _listItem : IDisposable
    {

        #region item style

        public enum _itemFillTypes
        {
            normal,
            gradient
        }

        public delegate void _onClickEventHandler(object sender, EventArgs e);
        public delegate void _onDoubleClickEventHandler(object sender, EventArgs e);
        public delegate void _onPaintEventHandler(object sender, PaintEventArgs e);

        private string _tag = "";
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        private SolidBrush _textStringBrush;
        /// <summary>
        /// Created lazily from ForeColor on first read, so reads through this property get a brush
        /// even before ForeColor is ever assigned.
        /// </summary>
        protected SolidBrush _TextStringBrush
        {
            get
            {
                if (_textStringBrush == null)
                {
                    _textStringBrush = new SolidBrush(ForeColor);
                }
                return _textStringBrush;
            }
            set { _textStringBrush = value; }
        }

        public _iListInner lblList;

        /// <summary>
        /// Returns -1 when the item is not attached to a list or the list has no item collection;
        /// otherwise returns the position reported by the list's Items.
        /// </summary>
        public int ItemIndex
        {
            get
            {
                if (lblList == null || lblList.Items == null) return -1;
                return lblList.Items.IndexOf(this);
            }
        }

        private Color _foreColor = Color.White;
        private Font _font = new Font("Courier", 12, FontStyle.Regular);

        private Rectangle _bounds;
        public Rectangle BoundsLastDisplayed
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;
            }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                // Reading the property first creates the brush if none exists, so the old brush is
                // disposed and replaced with one of the new colour before the list repaints.
                _TextStringBrush.Dispose();
                _TextStringBrush = new SolidBrush(value);
                if (lblList != null) lblList.MyRefresh();
            }
        }

        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                // Zero marks the vertical text offset as unmeasured, so the next text draw
                // measures it again with the new font.
                fontCorrection = 0;
            }
        }

        #region background

        private Color backGroundDefault = Color.FromArgb(20, 20, 20);

        private bool smoothChangeColor = false;
        public bool SmoothChangeColor
        {
            get { return smoothChangeColor; }
            set { smoothChangeColor = value; }
        }

        private int _smoothColorTick = 25;
        public int SmoothColorTick
        {
            get { return _smoothColorTick; }
            set { _smoothColorTick = value; }
        }

        private Color _newBackColor = Color.Purple;
        private Color _backColor = Color.FromArgb(20, 20, 20);
        public Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {

                // Without smoothing, or without a list to show the animation, the colour is
                // applied at once.
                if (SmoothChangeColor == false  || lblList == null){
                    _backColor = value;
                    if (lblList != null) lblList.MyRefresh();
                    return;
                }
                else
                {
                    // Each change starts its own timer, with a 2 ms interval, or 15 ms when
                    // _iListInner.cPPC is set.
                    Timer t = new Timer();
                    t.Interval = 2;
                    if (_iListInner.cPPC)
                    {
                        t.Interval = 15;
                    }
                    t.Tick += new EventHandler(colorSmoothTimer_Tick);
                    _newBackColor = value;
                    j = 10;

                    // The per-tick change for each channel is the difference divided by ten steps,
                    // truncated toward zero. For example, R going from 20 to 205 gives (20-205)/10
                    // = -18, so each tick adds 18 and the final tick snaps to the exact target.
                    rJump = (_backColor.R - _newBackColor.R) / j;
                    gJump = (_backColor.G - _newBackColor.G) / j;
                    bJump = (_backColor.B - _newBackColor.B) / j;

                    jCounter = 0;
                    t.Enabled = true;
                }

            }
        }
        private int j = 0;
        private int jCounter = 0;

        private int rJump = 0;
        private int gJump = 0;
        private int bJump = 0;

        public virtual void OnAddToList(_iListInner list)
        {
            lblList = list;
        }

        /// <summary>
        /// Each tick stops the timer while it works, moves each channel one step clamped to 0..255,
        /// and restarts the timer until ten ticks have passed.
        /// </summary>
        private void colorSmoothTimer_Tick(object sender, EventArgs e)
        {
            (sender as Timer).Enabled = false;

            jCounter++;

            int r = Math.Max(0, _backColor.R - rJump);
            if (r > 255) r = 255;

            int g = Math.Max(0, _backColor.G - gJump);
            if (g > 255) g = 255;

            int b = Math.Max(0, _backColor.B - bJump);
            if (b > 255) b = 255;

            _backColor = Color.FromArgb(r, g, b);
            

            // On the last step the exact target replaces the stepped value, cancelling the
            // truncation remainder; the timer is disposed and the list repaints.
            if (jCounter >= j)
            {
                _backColor = _newBackColor;
                (sender as Timer).Enabled = false;
                (sender as Timer).Dispose();
                if (lblList != null)
                {
                    lblList.MyRefresh();
                }
            }
            else if (jCounter < j)
            {
                (sender as Timer).Enabled = true;
            }
        }

        private Color _backColor2 = Color.FromArgb(30, 30, 30);
        public Color BackColor2
        {
            get { return _backColor2; }
            set
            {
                _backColor2 = value;
                if (lblList != null) lblList.MyRefresh();
            }
        }

        private _Gradient._FillDirection gradientFillDirection = _Gradient._FillDirection.TopToBottom;
        public _Gradient._FillDirection GradientFillDirection
        {
            get { return gradientFillDirection; }
            set
            {
                gradientFillDirection = value;
                if (lblList != null) lblList.MyRefresh();
            }
        }

        private _itemDrawer _drawer;
        private _itemDrawer drawer
        {
            get
            {
                if (_drawer == null)
                {
                    _drawer = new _itemDrawer(this);
                }
                return _drawer;
            }
            set { _drawer = value; }
        }

        /// <summary>
        /// A null drawer is ignored; otherwise the new drawer is bound to this item and the list
        /// repaints.
        /// </summary>
        public void setDrawer(_itemDrawer d)
        {
            if (d != null)
            {
                drawer = d;
                drawer.setItem(this);
                if (lblList != null) lblList.MyRefresh();
            }
        }

        /// <summary>
        /// The backgroundBrush argument is not used: the background is filled with the item's own
        /// brush set to BackColor. BoundsLastDisplayed is stored before drawInner because
        /// subclasses position their content from it.
        /// </summary>
        public void draw(Graphics g, Brush backgroundBrush, Rectangle rect)
        {
            itemBrush.Color = BackColor;
            drawBackground(itemBrush, rect, g);
            BoundsLastDisplayed = rect;
            drawInner(g, null);
        }

        public virtual void drawBackground(Brush backgroundBrush, Rectangle rect, Graphics g)
        {
            drawer.drawBackground(backgroundBrush, rect, g);
        }

        /// <summary>
        /// Empty here; subclasses override it to draw content over the background.
        /// </summary>
        public virtual void drawInner(Graphics g, Brush brush)
        {

        }

        #endregion

        #endregion

        #region Events

        public _onPaintEventHandler Paint;
        public _onClickEventHandler Click;
        public _onClickEventHandler DoubleClick;

        /// <summary>
        /// Click is raised with this item as sender, not the sender passed in.
        /// </summary>
        public virtual void OnClick(object sender)
        {
            if (Click != null)
                Click(this, new EventArgs());
        }

        public virtual void OnDoubleClick(object sender)
        {
            if (DoubleClick != null)
                DoubleClick(this, new EventArgs());
        }

        #endregion

        #region base stuff

        protected int fontCorrection = 0;
        private SolidBrush itemBrush = new SolidBrush(System.Drawing.Color.Black);


        public _listItem(_iListInner list)
        {
            drawer = new _itemDrawer(this);
            lblList = list;
        }

        /// <summary>
        /// The gradient flag selects a gradient drawer instead of the plain one.
        /// </summary>
        public _listItem(bool gradient, _iListInner list)
        {
            if (!gradient)
                drawer = new _itemDrawer(this);
            else
                drawer = new _itemGradientDrawer(this);

            lblList = list;
        }

        #endregion

        /// <summary>
        /// Disposes the text brush (creating it first if it was never used), the background brush
        /// and the current Font.
        /// </summary>
        public virtual void Dispose()
        {
            _TextStringBrush.Dispose();
            itemBrush.Dispose();
            _font.Dispose();
        }
    }
}
