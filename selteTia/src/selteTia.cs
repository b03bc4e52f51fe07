/*
 * Wraps an _iListInner in a host-facing object. The constructor creates the control, adds it to a
 * given parent and subscribes to its Click and DoubleClick events. Most members forward to the
 * control and repaint afterwards. Sizes and offsets are converted between logical and screen
 * pixels with the fixX and fixY factors. Click and DoubleClick handlers receive, as sender, an
 * object array holding this wrapper and the event name rather than the control itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using bCache;

namespace elleNex {
    public class selteTia : IDisposable {

        public static object B4P_AutoScale;

        private _iListInner _list;
        /// <summary>
        /// Sender arrays passed to handlers: { this, "Click" } and { this, "DoubleClick" }.
        /// </summary>
        private object[] eventObject;

        private object[] eventObject2;

        private System.EventHandler clickHandler;
        private System.EventHandler doubleClickHandler;

        private _iListInner _List {
            get {
                return _list;
            }
            set {
                _list = value;
            }
        }

        public override string ToString() {
            return "selteTia count = " + Count + " last clicked index: " + LastClickedIndex + " ver. " + DLLVersion + " by Contoso Labs ";
        }

        public static double DLLVersion {
            get {
                return 0.93;
            }
        }

        public bool SeparateItemsWithRectangle {
            get {
                return _List.DrawRectAroundItems;
            }
            set {
                _List.DrawRectAroundItems = value;
                _List.Refresh();
            }
        }

        public void Add(_listItem item) {
            if (item != null) {
                _List.Add(item);
                // The item keeps a back-reference to the inner control. A null item throws
                // instead.
                item.lblList = _list;
                _List.MyRefresh();
            } else {
                throw new Exception("Error when adding bItem to selteTia. The bItem is not of the right" +
                       " type. Use syntax: item.CreateNew, list.Add(item.Value)");
            }
        }

        public _listItem AddFromString(
            string itemText, int backColor, int foreColor) {
            return AddFromString(itemText, (Bitmap)null, backColor, foreColor);
        }

        public _listItem AddFromString(string itemText, string bitmapFile, int backColor, int foreColor) {
            Bitmap _bitmap;
            // A null or empty path means no picture. Otherwise the bitmap is loaded from the file.
            if (bitmapFile != null && bitmapFile != "") {
                _bitmap = new Bitmap(bitmapFile);
            } else {
                _bitmap = null;
            }
            return AddFromString(itemText, _bitmap, backColor, foreColor);
        }

        public _listItem AddFromString(string itemText, Bitmap bitmap, int backColor, int foreColor) {
            // Colors are ARGB integers, so -1 is opaque white. The white text color passed here is
            // replaced by foreColor at once.
            _pictureListItem item = new _pictureListItem(itemText, bitmap, _listItem._itemFillTypes.normal,
                Color.FromArgb(backColor), Color.White, this._List);
            item.ForeColor = Color.FromArgb(foreColor);
            _List.Add(item);
            item.lblList = _list;
            return item;
        }

        public _listItem AddFromString(string Text, int BackColor1, int BackColor2,
           int ForeColor, int FontSize, int TextPadding, Object Image, int ImageLeft, int ImageTop,
           int ImageWidth, int ImageHeight) {
            selteTiaItem item = new selteTiaItem();
            item.CreateNew(Text, Image, ImageLeft,
                ImageTop, ImageWidth, ImageHeight, true, BackColor1, BackColor2, ForeColor, FontSize);
            item.TextPadding = TextPadding;
            // A gradient fill is used only when the two back colors differ.
            item.isFillGradient = item.BackColor1 != item.BackColor2;
            _List.Add(item.Value);
            item.ParentList = this._List;
            return item.Value;

        }

        public void Remove(_listItem item) {
            // Removing an item that is not in the list is ignored.
            if (!_List.Contains(item)) {
                return;
            }
            _List.Remove(item);
            _List.MyRefresh();
        }

        public void RemoveAt(int index) {
            _List.RemoveAt(index);
            _List.MyRefresh();
        }
        /// <summary>
        /// Inserts the item at the given index.
        /// Hint - use jumpTo method to jump to this index, as sometimes insert does not show the
        /// list to this index.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="index"></param>
        public void InsertAt(_listItem item, int index) {
            _List.InsertAt(item, index);
            _List.MyRefresh();
        }

        public void Clear() {
            _List.ClearAllItems();
            _List.MyRefresh();
        }

        public void SuspendLayout() {
            // While suspended, OnPaint draws nothing. ResumeLayout clears the flag and does one
            // full repaint.
            _list.suspendLayout = true;
        }

        public void ResumeLayout() {
            _list.suspendLayout = false;
            Refresh();
        }

        public _iListInner ControlRef {
            get { return _List; }
            set { _List = value; }
        }

        void _List_DoubleClick(object sender, EventArgs e) {
            if (doubleClickHandler != null) {
                doubleClickHandler(eventObject2, e);
            }
        }

        void _List_Click(object sender, EventArgs e) {
            if (clickHandler != null) {
                clickHandler(eventObject, e);
            }
        }

        /// <summary>
        /// Defaults to the top-left corner and a size of 100 by 100 logical pixels, scaled by the
        /// current fixX and fixY.
        /// </summary>
        public selteTia(Control formName) :
            this(formName, 0, 0, (int)(100 * _iListInner.fixX), (int)(100 * _iListInner.fixY)) {
        }

        public selteTia(Control formName, int left, int top, int width, int height) {
            // The height passed here also sets the initial item height to an eighth of it.
            // Position and width are applied afterwards.
            _List = new _iListInner(height);
            eventObject = new object[] { this, "Click" };
            eventObject2 = new object[] { this, "DoubleClick" };
            formName.Controls.Add(_List);
            _List.Click +=
                new System.EventHandler(_List_Click);
            _List.DoubleClick +=
                new System.EventHandler(_List_DoubleClick);

            _List.Top = top;
            _List.Left = left;
            _List.Width = width;
            _List.Height = height;
            Refresh();
        }

        public void Focus() {
            _List.Focus();
        }

        /// <summary> The speed of the object.
        /// If value == 0, object stops.
        /// </summary>
        public double Speed {
            get {
                if (_List.YDirection == _iListInner.DIRECTION_DOWN) {
                    return -_List.Speed;
                }
                return _List.Speed;
            }
            set {
                // The sign encodes direction: negative means DIRECTION_DOWN and positive means
                // DIRECTION_UP, and the list stores the magnitude. Setting -60 stores 60 with
                // direction down and reads back as -60. Zero keeps the previous direction.
                if (value < 0) {
                    _List.YDirection = _iListInner.DIRECTION_DOWN;
                }
                else if (value > 0) {
                    _List.YDirection = _iListInner.DIRECTION_UP;
                }
                else if (value == 0) {
                    _List.Speed = 0;
                }
                _List.Speed = Math.Abs(value);
            }
        }

        public event System.EventHandler Click {
            // Adding and removing handlers locks this instance, which is what
            // MethodImplOptions.Synchronized does for instance members.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                clickHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                clickHandler -= value;
            }
        }

        public event System.EventHandler DoubleClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                doubleClickHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                doubleClickHandler -= value;
            }
        }

        public void Refresh() {
            _List.hardRefresh();
        }

        public bool Enabled {
            get {
                return _List.Enabled;
            }
            set {
                // Enabling or disabling the list also starts or stops the scroll timer.
                _List.Enabled = value;
                _List.moverTimer.Enabled = value;
            }
        }

        public int IndexFirstShown {
            get { 
                return this._List.firstItemShown;
            }
            set {
                // Setting jumps so the index is at the top, moved earlier if needed to keep the
                // last screen full.
                this._List.jumpTo(value);
            }
        }

        public int VerticalOffsetPixels {
            get {
                // Converted between screen and logical pixels with fixY, with truncation. With a
                // fixY of 2, setting 50 gives a FirstPixel of 100.
                return (int)(this._List.FirstPixel / _iListInner.fixY);
            }
            set {
                this._List.FirstPixel = (int)(value * _iListInner.fixY);
            }
        }

        public void BringToFront() {
                 _List.BringToFront();
          }

        public bool Visible {
            get {
                return _List.Visible;
            }
            set {
                _List.Visible = value;
                _List.hardRefresh();
                _List.moverTimer.Enabled = value;
            }
        }

        _listItem prevClicked1;
        _listItem prevClicked2;

        public _listItem ClickedItem {
            get {
                // Each read shifts the previous two results into prevClicked1 and prevClicked2.
                prevClicked2 = prevClicked1;
                prevClicked1 = _List.LastClickedItem;
                return _List.LastClickedItem;
            }

        }

        public int LastClickedIndex {
            get {
                return _List.LastClickedIndex;
            }
        }

        public int Height {
            get {
                return _List.getHeight;
            }
            set {
                // A failure to resize the control is ignored. getHeight is still updated, which
                // discards the screen buffer before the repaint.
                try {
                    _List.Height = value;
                } catch {
                }
                _List.getHeight = value;
                _List.hardRefresh();
            }
        }

        public void SendToBack() {
            _List.SendToBack();
        }


        public bool IsPointDeviceDown {
            get {
                return _List.isDown;
            }
        }

        public int ItemHeight {
            get {
                return (int)(_List.ItemHeight / _iListInner.fixY);
            }
            set {
                // Stored in screen pixels through fixY. The list repaints only when it has items.
                _List.ItemHeight = (int)(value * _iListInner.fixY);
                if (_List.itemsCount > 0) {
                    _List.hardRefresh();
                }
            }
        }

        public int Count {
            get {
                if (_List == null) {
                    return 0;
                }
                // Returns 0 when no control exists.
                return _List.itemsCount;
            }
        }

        public int Width {
            get { return _List.Width; }
            set {
                _List.Width = value;
                Refresh();
            }
        }

        public int BackColor {
            get { return _List.ListBackColor.ToArgb(); }
            set {
                // The int is an ARGB value. The control's setter rebuilds its brush and pen from
                // it.
                _List.ListBackColor = Color.FromArgb(value);
                Refresh();
            }
        }

        public int Left {
            get { return _List.Left; }
            set {
                _List.Left = value;
                Refresh();
            }
        }

        public int Top {
            get { return _List.Top; }
            set {
                _List.Top = value;
                Refresh();
            }
        }

        private void checkIndex(int index) {
            // Valid indexes run from 0 to itemsCount - 1. Any other index throws with the current
            // count in the message.
            if (index < 0 || index > _List.itemsCount - 1) {
                throw new Exception("Index was out of bounds. Index must be between 0 to ItemCount - 1 (currently " + _List.itemsCount + ". )");
            }
        }

        public _listItem GetItem(int index) {
            checkIndex(index);
            return _List.Items[index];
        }

        public void Dispose() {
            try {
                // Clears the items, then disposes the control. Any exception here is swallowed.
                if (_List != null) {
                    _List.ClearAllItems();
                }
                _List.Dispose();
            } catch {
            }
        }
    }
}
