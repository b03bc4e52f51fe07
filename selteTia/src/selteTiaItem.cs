/*
 * Wraps one _pictureListItem and exposes its text, font, colours, padding and image geometry as
 * plain strings and numbers, with colours as ARGB integers. Setters that change text, font,
 * padding, image size or picture call MyRefresh on the item's list when it has one, while the
 * colour, image position and fill setters do not refresh. CreateNew must run, or Value be set,
 * before any other member, as all of them read the wrapped item.
 */
using System.Drawing;

namespace elleNex
{
    public class selteTiaItem
    {
        private _pictureListItem _item;

        public _pictureListItem Value
        {
            get { return _item; }
            set { _item = value; }
        }

        public void CreateNew()
        {
            // Replaces the wrapped item with a blank one: empty text and no picture.
            _item = new _pictureListItem((Bitmap)null, "", null);
        }

        public void CreateNew(string text, object image, int imageLeft, int imageTop, int imageWidth, int imageHeight,
            bool gradient, int backColor1, int backColor2, int foreColor, int fontSize)
        {
            // image may be a file path or a Bitmap; null, an empty string or any other object
            // leaves the item without a picture, since the as cast then gives null.
            bool fromFile = image is string && (string)image != "";
            Bitmap bitmap = fromFile ? new Bitmap((string)image) : image as Bitmap;
            _item = new _pictureListItem(text, bitmap, gradient ? _listItem._itemFillTypes.gradient : _listItem._itemFillTypes.normal,
                Color.FromArgb(backColor1), Color.FromArgb(backColor2), null);
            _item.ImageLoadedFromFile = fromFile;
            // These go through this class's properties, so the image size and font size setters
            // call refresh, which does nothing while the item has no list.
            ImageLeft = imageLeft;
            ImageTop = imageTop;
            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
            ForeColor = foreColor;
            FontSize = fontSize;
        }

        private void refresh()
        {
            if (_item.lblList != null) _item.lblList.MyRefresh();
        }

        public int Index
        {
            get { return _item.ItemIndex; }
        }

        public string Text
        {
            get { return _item.Text; }
            set
            {
                _item.Text = value;
                refresh();
            }
        }

        public string Font
        {
            get { return _item.Font.Name; }
            set
            {
                // A Font cannot be changed, so a new one is built with the old size and style and
                // only the family replaced.
                _item.Font = new Font(value, _item.Font.Size, _item.Font.Style);
                refresh();
            }
        }

        public string FontStyle
        {
            get { return _item.Font.Style.ToString(); }
            set
            {
                // Enum.Parse is case-sensitive here: "Bold" and "Bold, Italic" work, an unknown
                // name throws ArgumentException, and the getter gives the same form back.
                _item.Font = new Font(_item.Font, (System.Drawing.FontStyle)System.Enum.Parse(typeof(System.Drawing.FontStyle), value));
                refresh();
            }
        }

        public float FontSize
        {
            get { return _item.Font.Size; }
            set
            {
                _item.Font = new Font(_item.Font.FontFamily, value, _item.Font.Style);
                refresh();
            }
        }

        public int ForeColor
        {
            get { return _item.ForeColor.ToArgb(); }
            // Colours travel as ARGB ints with alpha in the top byte, so a value read back through
            // ToArgb keeps the ARGB it was set with.
            set { _item.ForeColor = Color.FromArgb(value); }
        }

        public int BackColor1
        {
            get { return _item.BackColor.ToArgb(); }
            // With gradient fill this is the top colour and BackColor2 the bottom one.
            set { _item.BackColor = Color.FromArgb(value); }
        }

        public int BackColor2
        {
            get { return _item.BackColor2.ToArgb(); }
            set { _item.BackColor2 = Color.FromArgb(value); }
        }

        public int TextPadding
        {
            get { return _item.TextPadding; }
            set
            {
                _item.TextPadding = value;
                refresh();
            }
        }

        public int ImageLeft
        {
            get { return _item.ImageLeft; }
            set { _item.ImageLeft = value; }
        }

        public int ImageTop
        {
            get { return _item.ImageTop; }
            set { _item.ImageTop = value; }
        }

        public int ImageWidth
        {
            get { return _item.ImageWidth; }
            set
            {
                _item.ImageWidth = value;
                refresh();
            }
        }

        public int ImageHeight
        {
            get { return _item.ImageHeight; }
            set
            {
                _item.ImageHeight = value;
                refresh();
            }
        }

        public void SetImageFromExisting(Bitmap bitmap)
        {
            _item.Picture = bitmap;
            _item.ImageLoadedFromFile = false;
            refresh();
        }

        public bool isFillGradient
        {
            get { return _item.FillType == _listItem._itemFillTypes.gradient; }
            set { _item.FillType = value ? _listItem._itemFillTypes.gradient : _listItem._itemFillTypes.normal; }
        }

        public _iListInner ParentList
        {
            get { return _item.lblList; }
            set { _item.lblList = value; }
        }
    }
}
