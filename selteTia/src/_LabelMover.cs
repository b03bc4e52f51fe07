/*
 * Advances a kinetic scroll of an _iListInner by one step each time that control's timer fires.
 * Start turns the list's touch state and speed into a pixel step, shifts FirstPixel by it, clamps
 * FirstPixel to the top and bottom, lets the step decay and repaints. State passes both ways
 * through the list's public fields, so List must be set before the first tick.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using bCache;

namespace elleNex {
    public class _LabelMover {

        private int speed0Counter = 0;
        public _iListInner List;
        private long lastDepr = Environment.TickCount;
        public int adjustedSpeed = 0;

        public void Start() {

            if (List.fingerJustGotUp && List.Speed < List.Threshold) {
                List.fingerJustGotUp = false;
                List.Speed = 0;
            }
            // After more than five ticks in a row at zero speed, clicks are allowed again. Any
            // nonzero step below blocks them.
            if (List.Speed == 0) {
                speed0Counter++;
                if (speed0Counter > 5) {
                    List.allowClicks = true;
                    speed0Counter = 0;
                }
            } else {
                speed0Counter = 0;
            }

            if (List.speedChanged) {
                List.speedChanged = false;
                // A changed list speed is scaled down to a per-tick step. For example, a Speed of
                // 90 gives 30 pixels per tick.
                adjustedSpeed = (int)(List.Speed / 3.0);
            }
            if (List.isDown) {
                if (List.isMoving) {
                    // While a finger drags, the step is the offset that OnMouseMove has collected
                    // since the last tick.
                    adjustedSpeed = List.mouseDownYOff;
                } else {
                    adjustedSpeed = 0;
                }
            }
            if (!List.lastDraggingUpdated && adjustedSpeed < List.yThreshold && !List.isDown) {
                adjustedSpeed = 0;
            }
            if (adjustedSpeed == 0 && List.Speed != 0) {
                List.Speed = 0;
            }
            if (adjustedSpeed != 0) {
                List.allowClicks = false;
            }

            List.isMoving = false;
            List.FirstPixel = (List.YDirection == _iListInner.DIRECTION_DOWN) ? List.FirstPixel + adjustedSpeed : List.FirstPixel - adjustedSpeed;

            //bottom borderCheck            
            int cSize = (List.getHeight + 1);
            int topFirst = 0;
            if (List.FirstPixel > topFirst) {
                List.FirstPixel = topFirst;
                adjustedSpeed = 0;
                List.Speed = 0;
            }
            else if (List.FirstPixel + (List.Items.Count * List.ItemHeight) < cSize) {
                // Pins the last item to the bottom edge. With 10 items of 40 px and a getHeight of
                // 240, FirstPixel cannot go below 241 - 400 = -159.
                List.FirstPixel = -(List.Items.Count * List.ItemHeight) + cSize;
                adjustedSpeed = 0;
                List.Speed = 0;
            }
            if ((List.itemsCount * List.ItemHeight) < List.getHeight) {
                List.FirstPixel = 0;
                adjustedSpeed = 0;
                List.Speed = 0;
            }

            depreciateSpeed(ref adjustedSpeed);
            List.AllowPaint = true;
            List.MyRefresh();
            List.lastDraggingUpdated = true;
        }

        public virtual void depreciateSpeed(ref int Speed) {
            if (List.isDown) {
                return;
            }
            double timeWindow = 200;
            if (Speed < 5) {
                timeWindow = 400;
            }
            // Every 200 ms, or every 400 ms once the step is under 5, the step is divided by 1.3,
            // so 30 becomes 23 and then 17. There is no decay while the list is pressed.
            if (unchecked((int)(Environment.TickCount - lastDepr)) > timeWindow) {
                lastDepr = Environment.TickCount;
                Speed = (int)(((double)Speed) / 1.3);
            }
        }
    }
}
