/*
 * Implements a scrollable, touch-driven list control that draws its items into an off-screen
 * bitmap and copies that bitmap to the screen. Mouse handlers record the press time and position,
 * turn vertical drags into a per-tick offset and turn a release into a fling speed. They also
 * decide whether a short tap is a click. A Windows Forms timer, started on the first press, calls
 * _LabelMover.Start, which moves FirstPixel and calls MyRefresh. OnPaint redraws the visible items
 * only when bScreenBufferChanged is set. Item changes go through Add, InsertAt, RemoveAt and
 * Remove, and each change is followed by a full repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Threading;
using bCache;

namespace elleNex
{

    public class _iListInner : System.Windows.Forms.UserControl
    {
        public static int STOP_TICKS = 100;
        /// <summary>
        /// Milliseconds a press must last before a release with less than YChangeForStop pixels of
        /// travel forces Speed to zero.
        /// </summary>
        public static int ignoreTicks = 30;
        /// <summary>
        /// Pixels of vertical travel that separate a drag from a tap. A stopped list also needs
        /// this much travel before a drag starts moving it.
        /// </summary>
        public static int YChangeForStop = 20;
        public static int startYDragging = 0;
        /// <summary>
        /// True once the mover has consumed the drag offset. OnMouseMove then starts a fresh offset
        /// instead of adding to the old one.
        /// </summary>
        public bool lastDraggingUpdated = true;

        public static int DIRECTION_NONE = -1;
        public static int DIRECTION_UP = 0;
        public static int DIRECTION_DOWN = 1;

        private bool _allowClicks = true;
        /// <summary>
        /// Counts consecutive moves that stay within YChangeForStop of the drag anchor. It starts
        /// at -1.
        /// </summary>
        public int yMovementTooSmall = -1;
        /// <summary>
        /// Per-tick step below which a released drag stops at once. It is scaled by scaleY, so a
        /// scaleY of 2 gives 30.
        /// </summary>
        public readonly int yThreshold;

        private int startClickX = 0;
        private bool timerok = true;
        private long startClickTicks = 0;
        /// <summary>
        /// A tap becomes a click only if the press lasted more than 30 ms and less than 400 ms.
        /// </summary>
        private const long mouseClickTicks = 30;
        private const long mouseClickTicksMax = 400;

        private _LabelMover mover = new _LabelMover();
        public bCache._GradientBitmapsCache gradientCache = new bCache._GradientBitmapsCache();
        public int mouseDownYOff = 0;
        public int mouseDownYdir = DIRECTION_NONE;
        public Point mouseLastClick = Point.Empty;

        public bool fingerJustGotUp = false;
        public bool bScreenBufferChanged = false;
        public int movementStart = 0;
        private int _firstPixel = 0;
        public bool yMouseMovement = false;
        /// <summary>
        /// cPPC and the fix and scale factors are static and are read from thread data slots in the
        /// constructor. Every construction therefore overwrites them for all instances.
        /// </summary>
        public static bool cPPC;
        private int _YDirection = DIRECTION_NONE;
        public static double scaleY;//captured in ctor
        public static double fixY;
        public static double fixX;
        private bool approvedClick = false;
        private int startClickY = 0;
        public int[] LabelPositions;

        public int StartClickY
        {
            get
            {
                return startClickY;
            }
            set
            {
                startClickY = value;
            }
        }
        public int FirstPixel
        {
            get
            {
                return _firstPixel;
            }
            set
            {
                _firstPixel = value;
            }
        }
        public int YDirection
        {
            get
            {
                return _YDirection;
            }
            set
            {
                _YDirection = value;
            }
        }
        public System.Windows.Forms.Timer moverTimer;

        public bool isDown = false;
        public bool isMoving = false;

        public System.Collections.ArrayList SelectedItems = new System.Collections.ArrayList();

        private _listItemscollection _Items = null;

        public _listItemscollection Items
        {
            get
            {
                return _Items;
            }
        }

        bool _stop = true;

        public bool Stop
        {
            get
            {
                return _stop;
            }
        }

        private double _Threshold = 20;

        public double Threshold
        {
            get
            {
                return _Threshold;
            }
            set
            {
                _Threshold = value;
            }
        }
        private double _speed = 40;
        public bool speedChanged = false;

        /// <summary>
        /// Setting Speed flags speedChanged, so the mover recomputes its step on its next tick. It
        /// also keeps Stop equal to a zero speed and clears isMoving when the list comes to rest.
        /// </summary>
        public double Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                speedChanged = true;
                if (value == 0 && !Stop)
                {
                    _stop = true;
                }
                if (value != 0 && Stop)
                {
                    _stop = false;
                }
                if (value == 0 && _speed != 0)
                {
                    isMoving = false;
                }
                _speed = value;
            }
        }
        private int _itemHeight = 40;

        public int ItemHeight
        {
            set
            {
                _itemHeight = value;
            }
            get
            {
                return _itemHeight;
            }
        }

        private int _CurrentPosition = 0;

        public int CurrentPosition
        {
            get
            {
                return _CurrentPosition;
            }
            set
            {
                _CurrentPosition = value;
            }
        }

        private int _height = 0;
        public bool suspendLayout = false;

        /// <summary>
        /// Setting getHeight disposes the screen buffer, so the next paint allocates a buffer of
        /// the new height.
        /// </summary>
        public int getHeight
        {
            get
            {
                return _height;
            }
            set
            {
                if (ScreenBuffer != null)
                {
                    ScreenBuffer.Dispose();
                }
                ScreenBuffer = null;
                _height = value;
            }
        }

        private Color _listBackColor = Color.Black;

        public Color ListBackColor
        {
            get
            {
                return _listBackColor;
            }
            set
            {
                // Replaces both the brush and the pen, whose setters dispose the old ones, then
                // repaints with the new color.
                _listBackColor = value;
                ListBackBrush = new SolidBrush(value);
                ListBackPen = new Pen(ListBackColor);
                hardRefresh();
            }
        }


        private bool drawRectAroundItems = true;

        public bool DrawRectAroundItems
        {
            get
            {
                return drawRectAroundItems;
            }
            set
            {
                drawRectAroundItems = value;
            }
        }
        private Brush listBackBrush = null;

        public Brush ListBackBrush
        {
            get
            {
                // Created on first use, so painting works before any color has been assigned.
                if (listBackBrush == null)
                {
                    listBackBrush = new SolidBrush(ListBackColor);
                }
                return listBackBrush;
            }
            set
            {
                if (listBackBrush != null)
                {
                    listBackBrush.Dispose();
                }
                listBackBrush = value;
            }
        }



        private Pen listBackPen = null;

        public Pen ListBackPen
        {
            get
            {
                return listBackPen;
            }
            set
            {
                if (listBackPen != null)
                {
                    listBackPen.Dispose();
                }
                listBackPen = value;
            }
        }

        private int numberOfItemsOnScreen = 0;

        public int NumberOfItemsOnScreen
        {
            get
            {
                return numberOfItemsOnScreen;
            }
            set
            {
                numberOfItemsOnScreen = value;
            }
        }

        private _listItem _lastClickedItem = null;

        public _listItem LastClickedItem
        {
            set
            {
                _lastClickedItem = value;
            }
            get
            {
                return _lastClickedItem;
            }
        }

        public int LastClickedIndex
        {
            get
            {
                // Returns -1 when nothing was clicked or when the clicked item has since been
                // removed.
                if (_lastClickedItem == null || !Items.Contains(LastClickedItem))
                {
                    return -1;
                }
                else
                {
                    return LastClickedItem.ItemIndex;
                }
            }
        }

        public int itemsCount
        {
            get
            {
                if (Items != null)
                {
                    return Items.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool allowClicks
        {
            get
            {
                return _allowClicks;
            }
            set
            {
                _allowClicks = value;
            }
        }



        public int firstItemShown
        {
            get
            {
                if (ItemHeight == 0)
                {
                    return 0;
                }
                // FirstPixel is zero or negative when scrolled. For example, -130 with 40 px items
                // gives index 3. A positive overscroll gives 0.
                int ret = Math.Max(0, -FirstPixel / ItemHeight);
                return ret;
            }
        }

        public int lastItemShown
        {
            get
            {
                try
                {
                    // Adds one screenful plus one partly shown item to the first index, e.g. 3 +
                    // 240/40 + 1 = 10, capped at the last index. An ItemHeight of zero throws, and
                    // the catch turns that into -1.
                    return Math.Min(itemsCount - 1, firstItemShown + getHeight / ItemHeight + 1);
                }
                catch
                {
                }
                return -1;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Only a real size change resets the scroll to the top and repaints. A call with an
            // unchanged size returns at once.
            if (this.Size == prevSize)
            {
                return;
            }
            prevSize = this.Size;
            _height = this.Height;
            this.FirstPixel = 0;
            this.AllowPaint = true;
            hardRefresh();
        }

        private void LabelList_Resize(object sender, System.EventArgs e)
        {
            _height = this.Height;
            Speed = 0;
            this.Invalidate();
        }

        private void LabelMover_OnRefresh(object sender, System.EventArgs e)
        {
            AllowPaint = true;
            this.Invalidate();
            AllowPaint = false;
        }

        public bool AllowPaint = true;
        private Size prevSize;
        Brush LabelBrush1 = new SolidBrush(Color.FromArgb(20, 20, 20));
        Brush LabelBrush2 = new SolidBrush(Color.Black);
        Brush SelectedBrush = new SolidBrush(Color.LightSlateGray);
        Brush brush;
        private Bitmap ScreenBuffer;
        private Graphics g;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (suspendLayout)
            {
                return;
            }
            // The buffer is rebuilt whenever its size no longer matches the control, with its
            // height taken from getHeight. The old Graphics is dropped because it draws into the
            // old bitmap.
            if (ScreenBuffer != null && ScreenBuffer.Height != this.Height)
            {
                ScreenBuffer.Dispose();
                ScreenBuffer = null;
            }
            if (ScreenBuffer != null && ScreenBuffer.Width != this.Width)
            {
                ScreenBuffer.Dispose();
                ScreenBuffer = null;
            }
            if (ScreenBuffer == null)
            {
                bScreenBufferChanged = true;
                ScreenBuffer = new Bitmap(Math.Max(1, this.Width), Math.Max(1, getHeight));
                if (g != null)
                {
                    g.Dispose();
                    g = null;
                }
            }
            if (g == null)
            {
                g = Graphics.FromImage(ScreenBuffer);
            }
            // Items are redrawn only when the buffer is marked as changed. Otherwise the last
            // image is copied again as it is.
            if (bScreenBufferChanged)
            {
                if (this.brush == null)
                {
                    brush = new SolidBrush(this.BackColor);
                }

                int stopIndex = lastItemShown;
                int startIndex = firstItemShown;

                int topPixel = 0;
                if (ItemHeight > 0)
                {
                    // The C# remainder keeps the sign. FirstPixel -130 with 40 px items gives -10,
                    // so the first visible item starts 10 px above the top edge.
                    topPixel = FirstPixel % ItemHeight;
                }
                // When the list is pulled past its top, items start FirstPixel pixels down, and
                // the gap above them is filled afterwards.
                if (FirstPixel > 0)
                {
                    if (FirstPixel > topPixel)
                    {
                        topPixel = FirstPixel;
                    }
                }
                for (int index = startIndex; index <= stopIndex; index++)
                {
                    Rectangle rect = new Rectangle(0, ((index - startIndex) * ItemHeight) + topPixel, this.Width, ItemHeight);
                    if (Items != null && Items.Count > CurrentPosition + index && Items[CurrentPosition + index] != null)
                    {
                        Items[index].draw(g, brush, rect);
                    }
                }

                // This is the bottom edge of the last item. For example, 3 items of 40 px at
                // FirstPixel 0 end at 120, and the area below down to getHeight is filled with the
                // list back color.
                int itemsHeight = itemsCount == 0 ? 0 : FirstPixel + (itemsCount * ItemHeight);
                if (itemsHeight < getHeight)
                {
                    g.FillRectangle(ListBackBrush, new Rectangle(0, itemsHeight, Width, getHeight));
                }

                if (FirstPixel > 0)
                {
                    //filler rect
                    g.FillRectangle(ListBackBrush, new Rectangle(0, 0, Width, FirstPixel));
                }
            }
            //copy buffer
            e.Graphics.DrawImage(ScreenBuffer, 0, 0);
            // Clearing the flag means a plain repaint only recopies the buffer until MyRefresh
            // marks it again.
            bScreenBufferChanged = false;
            this.AllowPaint = false;
        }
        bool cleared = false;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Clears to black on the first call only. Later calls leave the surface to the buffer
            // copy in OnPaint.
            if (!cleared)
            {
                e.Graphics.Clear(Color.Black);
                cleared = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Starts the scroll timer on each press. approvedClick is reset so that only OnMouseUp
            // can let a Click through.
            moverTimer.Enabled = true;
            this.approvedClick = false;
            startClickTicks = Environment.TickCount;
            startClickX = e.X;
            this.StartClickY = e.Y;
            startYDragging = e.Y;
            isDown = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!isDown)
            {
                return;
            }
            isMoving = true;
            base.OnMouseMove(e);
            //additional check for sensitive screens
            if (Math.Abs(startYDragging - e.Y) < YChangeForStop)
            {
                if ((++yMovementTooSmall) >= 3)
                {
                    yMovementTooSmall = -1;
                    startYDragging = e.Y;
                }
            }
            else
            {
                yMovementTooSmall = -1;
            }

            // A stopped list starts following only after more than YChangeForStop pixels of
            // travel. A moving list follows every move.
            if (Stop && Math.Abs(e.Y - startYDragging) > YChangeForStop || !Stop)
            {
                if (e.Y > startYDragging)
                {
                    // Moves between two mover ticks add up, so 8 px then 6 px give an offset of
                    // 14. After a tick the offset restarts from this move.
                    if (lastDraggingUpdated)
                    {
                        mouseDownYOff = e.Y - startYDragging;
                    }
                    else
                    {
                        mouseDownYOff += (e.Y - startYDragging);
                    }
                    lastDraggingUpdated = false;
                    startYDragging = e.Y;
                    mouseDownYdir = DIRECTION_DOWN;
                    this.YDirection = mouseDownYdir;
                    // _stop is cleared directly rather than through Speed, so speedChanged stays
                    // unset and the mover keeps using the drag offset.
                    _stop = false;
                    return;
                }
                if (e.Y < startYDragging)
                {
                    if (lastDraggingUpdated)
                    {
                        mouseDownYOff = startYDragging - e.Y;
                    }
                    else
                    {
                        mouseDownYOff += (startYDragging - e.Y);
                    }
                    lastDraggingUpdated = false;
                    startYDragging = e.Y;
                    mouseDownYdir = DIRECTION_UP;
                    this.YDirection = mouseDownYdir;
                    _stop = false;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDown = false;
            mouseDownYOff = 0;
            // dragTime is the press duration in milliseconds. yPixelDiff is the distance from the
            // press point, and that comparison also sets the fling direction.
            double dragTime = (Environment.TickCount - startClickTicks);
            fingerJustGotUp = true;
            int yPixelDiff = startYDragging - e.Y;
            if (e.Y > StartClickY)
            {
                yPixelDiff = e.Y - StartClickY;
                YDirection = DIRECTION_DOWN;
            }
            else
            {
                yPixelDiff = StartClickY - e.Y;
                YDirection = DIRECTION_UP;
            }
            // Counts as a tap only when the list is at rest, the press lasted between 30 and 400
            // ms, clicks are allowed and travel is at most YChangeForStop pixels.
            if (Speed == 0 && dragTime > mouseClickTicks && dragTime < mouseClickTicksMax && allowClicks && yPixelDiff <= YChangeForStop)
            {
                mouseLastClick = new Point(e.X, e.Y);
                LastClickedItem = getClickedItem(e);
                if (LastClickedItem != null)
                {
                    approvedClick = true;
                    this.OnClick(e);
                }
            }
            else
            {
                int factor = 100;
                if (Speed < 200)
                {
                    // Otherwise the release sets a fling speed in pixels per 100 ms. For example,
                    // 150 px in 300 ms gives 50, which the mover turns into 16 px per tick. A
                    // current speed of 200 or more is kept.
                    Speed = (yPixelDiff * factor) / dragTime;
                }
            }
            // A short slide held longer than ignoreTicks stops the list instead of flinging it.
            if (yPixelDiff < YChangeForStop && dragTime > ignoreTicks)
            {
                Speed = 0;
            }
            allowClicks = true;
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Only clicks approved by OnMouseUp reach the Click handlers, and the timer is paused
            // while they run.
            if (!approvedClick)
            {
                return;
            }
            approvedClick = false;
            moverTimer.Enabled = false;
            base.OnClick(e);
            moverTimer.Enabled = true;
        }

        private _listItem getClickedItem(MouseEventArgs e)
        {
            Point mouseLastClick = new Point(e.X, e.Y);
            // Hit-tests the visible range against the bounds each item stored when it was last
            // drawn. The search gives up once an item lies below the control.
            for (int i = firstItemShown; i <= lastItemShown; i++)
            {
                if (i < Items.Count && i >= 0)
                {
                    Rectangle rect = Items[i].BoundsLastDisplayed;
                    if (rect.Contains(mouseLastClick))
                    {
                        if (Items[i].BoundsLastDisplayed.Top < (this.Height))
                        {
                            return Items[i];
                        }
                    }
                }
                if (i < Items.Count && i >= 0)
                {
                    if (Items[i].BoundsLastDisplayed.Top > (this.Height))
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        public void Add(_listItem item)
        {
            Items.Add(item);
            this.hardRefresh();
        }

        public void InsertAt(_listItem item, int index)
        {
            if (Items == null)
            {
                throw new Exception("No items, cannot insert at");
            }
            // Only an existing position from 0 to count-1 is accepted, so inserting into an empty
            // list or at the end throws. Add is the way to append.
            if (index >= 0 && index < itemsCount)
            {
                Items.Insert(index, item);
                hardRefresh();
            }
            else
            {
                throw new Exception("Index out of range, cannot InsertAt");
            }
        }


        public void RemoveAt(int index)
        {
            if (index < 0 || index >= itemsCount)
            {
                throw new Exception("Index out of range, cannot RemoveAt");
            }
            if (Items == null)
            {
                throw new Exception("No items, cannot RemoveAt");
            }
            if (index >= 0 && index < itemsCount)
            {
                Items.RemoveAt(index);
                hardRefresh();
            }
            else
            {
                throw new Exception("Index out of range, cannot RemoveAt");
            }
        }

        /// <summary>
        /// Marks the buffer for a full item redraw, then paints synchronously. Refresh alone only
        /// recopies the existing buffer unless the buffer had to be rebuilt.
        /// </summary>
        public void MyRefresh()
        {
            bScreenBufferChanged = true;
            this.Refresh();
        }

        public override void Refresh()
        {
            this.AllowPaint = true;
            base.Refresh();
            this.AllowPaint = false;
        }

        public void hardRefresh()
        {
            this.AllowPaint = true;
            MyRefresh();
            this.AllowPaint = false;
        }

        public void Remove(_listItem item)
        {
            // Removing an item that is not in the list does nothing.
            if ((Items != null) && (!Items.Contains(item)))
            {
                return;
            }
            if (Items == null)
            {
                throw new Exception("No items, cannot Remove");
            }
            if (Items.Contains(item))
            {
                Items.Remove(item);
                hardRefresh();
            }
        }

        public bool Contains(_listItem item)
        {
            try
            {
                if (Items == null)
                {
                    return false;
                }
                return Items.Contains(item);
            }
            catch (Exception ex)
            {
                throw new Exception("Contains failed, error: " + ex.Message);
            }
        }
        public void jumpTo(int index)
        {
            if (index < 0 || index >= itemsCount)
            {
                throw new Exception("Index out of range, cannot Jump");
            }
            try
            {
                // Moves the target back so the last screen stays full. With 10 items and 6 per
                // screen, jumpTo(8) steps down to 4 and sets FirstPixel to -4 * ItemHeight.
                while (index > 0 && itemsCount - index < getHeight / ItemHeight)
                {
                    index--;
                    if (index == 0)
                    {
                        break;
                    }
                }
                this.FirstPixel = -index * ItemHeight;
                MyRefresh();
            }
            catch (Exception ex)
            {
                throw new Exception("Jump failed, , error: " + ex.Message);
            }
        }

        public void ClearAllItems()
        {
            try
            {
                Items.Clear();
                hardRefresh();
            }
            catch (Exception ex)
            {
                throw new Exception("ClearAllItems failed, error: " + ex.Message);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Clears the items and disposes the buffer, its Graphics, the timer and the brushes.
            // Assigning null to ListBackBrush and ListBackPen disposes the current ones through
            // their setters.
            this.AllowPaint = false;
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            ClearAllItems();
            if (ScreenBuffer != null)
            {
                ScreenBuffer.Dispose();
            }
            moverTimer.Dispose();
            if (g != null)
            {
                g.Dispose();
            }
            if (brush != null)
            {
                brush.Dispose();
            }
            LabelBrush1.Dispose();
            LabelBrush2.Dispose();
            SelectedBrush.Dispose();
            ListBackBrush = null;
            ListBackPen = null;
            gradientCache.Dispose();
            base.Dispose(disposing);
        }

        public _iListInner(int height)
        {
            // The four values must already be stored in named thread data slots on the creating
            // thread. An empty slot makes the unboxing cast throw.
            cPPC = (bool)System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("cPPC"));
            fixY = (double)System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixY"));
            fixX = (double)System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixX"));
            scaleY = (double)System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("scaleY"));
            yThreshold = (int)(15 * scaleY);

            InitializeComponent();
            AutoScroll = false;
            // Height is forced to at least 1, and items start at an eighth of it, so 240 gives 30.
            // Heights under 8 give an item height of 0.
            if (height < 1)
            {
                height = 1;
            }
            this.Height = height;
            _height = this.Height;
            this.ItemHeight = _height / 8;
            ScreenBuffer = new Bitmap(Math.Max(1, this.Width), Math.Max(1, getHeight));

            if (ItemHeight > getHeight)
            {
                ItemHeight = Math.Max(getHeight, 5);
            }
            _Items = new _listItemscollection(this);
            ListBackBrush = new SolidBrush(ListBackColor);
            ListBackPen = new Pen(this.ListBackColor);
            ListBackPen.Width = 2;
            moverTimer = new System.Windows.Forms.Timer();
            // The timer runs faster when cPPC is set and stays off until the first press. mover
            // must point back to this control before the timer can tick.
            if (cPPC)
            {
                moverTimer.Interval = 10;
            }
            else
            {
                moverTimer.Interval = 20;
            }
            moverTimer.Enabled = false;
            moverTimer.Tick +=
             new System.EventHandler(moverTimer_Tick);
            mover.List = this;
        }

        private void moverTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                // timerok and the disabled timer keep Start from running twice at once. The
                // finally block re-enables both on every exit, including an exception from Start.
                if (!timerok)
                {
                    return;
                }
                timerok = false;
                moverTimer.Enabled = false;
                mover.Start();
            }
            finally
            {
                moverTimer.Enabled = true;
                timerok = true;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer setup with DPI-based auto scaling and a default size of 240 by 240. The
        /// constructor later sets the height.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LabelList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "LabelList";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);

        }
    }
}
