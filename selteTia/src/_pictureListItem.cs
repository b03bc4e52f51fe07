/*
 * A text list item that also draws a bitmap before the inherited text is drawn. The bitmap is
 * placed at an offset inside the item's last drawn rectangle and is optionally scaled. The item
 * can switch between plain and gradient background drawers, and it disposes its bitmap only when
 * flagged as loaded from a file.
 */
using System.Drawing;

namespace elleNex
{
    public class _pictureListItem : _textListItem
    {
        /// <summary>
        /// When true, replacing or disposing the picture also disposes the old bitmap; otherwise
        /// the caller keeps ownership of it.
        /// </summary>
        public bool ImageLoadedFromFile = false;

        #region constructors

        public _pictureListItem(Bitmap picture, string text, _iListInner list)
            : base(text, list)
        {
            Picture = picture;
        }

        public _pictureListItem(string text, Bitmap b, _listItem._itemFillTypes fill, Color gradientStart, Color gradientEnd, _iListInner list)
            : this(b, text, list)
        {
            if (fill == _itemFillTypes.gradient)
                this.setDrawer(new _itemGradientDrawer(this));
            // The field is set directly rather than through FillType, so the drawer chosen above
            // is not replaced again.
            _FillType = fill;
            bool smooth = SmoothChangeColor;

            // Smoothing is turned off while the colours are set, so BackColor is applied
            // immediately instead of starting a fade; the previous setting is restored afterwards.
            this.SmoothChangeColor = false;

            this.BackColor = gradientStart;
            this.BackColor2 = gradientEnd;

            this.SmoothChangeColor = smooth;
        }

        #endregion

        private Bitmap _picture;
        public Bitmap Picture
        {
            get
            {
                return _picture;
            }
            set
            {
                if (ImageLoadedFromFile && _picture != null)
                {
                    _picture.Dispose();
                    _picture = null;
                }
                _picture = value;
            }
        }

        public override void Dispose()
        {
            this.Picture = null;
 	        base.Dispose();
        }

        private _itemFillTypes _FillType;
        public _itemFillTypes FillType
        {
            get { return _FillType; }
            set
            {
                // The drawer is replaced only when the fill type actually changes.
                if (value != _FillType)
                {
                    if (value == _itemFillTypes.normal)
                        setDrawer(new _itemDrawer(this));
                    if (value == _itemFillTypes.gradient)
                        setDrawer(new _itemGradientDrawer(this));
                }
                _FillType = value;
            }
        }

        #region image settings

        private int imageTop = 0;
        private int imageLeft = 0;
        private int imageWidth;
        private int imageHeight;

        public int ImageTop
        {
            get { return imageTop; }
            set
            {
                imageTop = value;
                if (lblList != null) lblList.MyRefresh();
            }
        }

        public int ImageLeft
        {
            get { return imageLeft; }
            set
            {
                imageLeft = value;
                if (lblList != null) lblList.MyRefresh();
            }
        }

        /// <summary>
        /// Unlike ImageTop and ImageLeft, setting the size does not repaint the list.
        /// </summary>
        public int ImageWidth
        {
            get { return imageWidth; }
            set { imageWidth = value; }
        }

        public int ImageHeight
        {
            get { return imageHeight; }
            set { imageHeight = value; }
        }
        #endregion

        #region drawing

        /// <summary>
        /// Returns the top offset that centres the image in an item. For ItemHeight 40 and
        /// ImageHeight 16 it gives 20 - 8 = 12. Returns 0 when the item is unattached.
        /// </summary>
        public int ImageCenterVert()
        {
            if (lblList == null) return 0;

            return lblList.ItemHeight / 2 - ImageHeight / 2;
        }

        public int ImageCenterHor()
        {
            if (lblList == null) return 0;

            return lblList.Width / 2 - ImageWidth / 2;
        }

        #endregion

        public override void drawInner(System.Drawing.Graphics g, Brush brush)
        {
            if (Picture != null)
            {
                // picture
                int iDrawingSize = 0;
                // Shifts the image one pixel inward when the list draws a rectangle around each
                // item.
                if (lblList != null && lblList.DrawRectAroundItems) iDrawingSize = 1;

                // With neither size set, the bitmap is drawn at its natural size. Otherwise each
                // non-positive size falls back to the bitmap's own; for example, ImageWidth 32 and
                // ImageHeight 0 on a 64x48 bitmap draw it at 32x48.
                if (ImageWidth <= 0 && ImageHeight <= 0)
                {
                    g.DrawImage(
                        Picture,
                        ImageLeft + iDrawingSize + BoundsLastDisplayed.X,
                        ImageTop + iDrawingSize + BoundsLastDisplayed.Y);
                }
                else
                {
                    Rectangle source = new Rectangle(0, 0, Picture.Width, Picture.Height);
                    Rectangle dest = new Rectangle(ImageLeft + iDrawingSize + BoundsLastDisplayed.X,
                                                    ImageTop + iDrawingSize + BoundsLastDisplayed.Y,
                                                    (ImageWidth > 0) ? ImageWidth : Picture.Width,
                                                    (ImageHeight > 0) ? imageHeight : Picture.Height);
                    g.DrawImage(Picture, dest, source, GraphicsUnit.Pixel);
                }
            }

            // Text is drawn after the picture, so it appears on top of it.
            base.drawInner(g, brush);
        }

        /// <summary>
        /// Forces a repaint only when the item is attached to a visible list.
        /// </summary>
        internal void _Refresh()
        {
            if (lblList != null && lblList.Visible) lblList.hardRefresh();
        }
    }
}
