using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

    [Designer(typeof(SelectionLockDesigner))]
    public partial class ScrollBarControl : System.Windows.Forms.Control
    {
        protected Image upButtonImage, downButtonImage;
        private Pen borderPen = new Pen(ThemeColors.ScrollPalette.ScrollTrack);
        private Brush trackBrush, thumbBrush;

        protected Color trackColor = ThemeColors.ScrollPalette.ScrollTrackAlt;
        protected Color thumbColor = ThemeColors.ScrollPalette.ScrollBorder;
        protected int largeChange = 10;
        protected int smallChange = 1;
        private int clickOffset;
        protected int thumbOffset;
        protected int maximum = 100, minimum, currentValue;
        protected bool isEnabled;

        private ScrollEventHandler scrollHandler;
        private EventHandler valueChangedHandler;

        public ScrollBarControl()
        {
            InitializeComponent();

            // All drawing happens in OnPaint with double buffering, so the buttons, track and
            // thumb are drawn as one frame.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            // The brushes copy the colours once, here; assigning trackColor or thumbColor later
            // does not change what is painted.
            trackBrush = new SolidBrush(trackColor);
            thumbBrush = new SolidBrush(thumbColor);
            // The images must be set before the next two lines, which read their sizes.
            // MinimumSize leaves room for both buttons plus a thumb.
            SetUpButtonImage(ImageResources.BitmapResource143());
            SetDownButtonImage(ImageResources.BitmapResource38());
            Width = GetUpButtonImage().Width;
            MinimumSize = new Size(GetUpButtonImage().Width, GetUpButtonImage().Height + GetDownButtonImage().Height + BarSliderHeight);
        }

        public void AddScrollHandler(ScrollEventHandler e)
        {
            ScrollEventHandler eventHandler = scrollHandler;

            ScrollEventHandler currentEventHandler;
            // Retries until CompareExchange confirms that no other thread replaced the handler
            // list between the read and the write. Without the retry, a concurrent add or remove
            // could be lost.
            do
            {
                currentEventHandler = eventHandler;
                ScrollEventHandler newEventHandler =
                    (ScrollEventHandler)Delegate.Combine(
                        currentEventHandler,
                        e);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref scrollHandler, newEventHandler, currentEventHandler);
            }
            while ((object)eventHandler != (object)currentEventHandler);
        }
        public void RemoveScrollHandler(ScrollEventHandler e)
        {
            ScrollEventHandler eventHandler = scrollHandler;

            ScrollEventHandler currentEventHandler;
            do
            {
                currentEventHandler = eventHandler;
                ScrollEventHandler newEventHandler =
                   (ScrollEventHandler)Delegate.Remove(
                        currentEventHandler,
                       e);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref scrollHandler, newEventHandler, currentEventHandler);
            }
            while ((object)eventHandler != (object)currentEventHandler);
        }

        public void AddValueChangedHandler(EventHandler e)
        {
            EventHandler eventHandler = valueChangedHandler;

            EventHandler currentEventHandler;
            do
            {
                currentEventHandler = eventHandler;
                EventHandler newEventHandler =
                    (EventHandler)Delegate.Combine(
                        currentEventHandler,
                        e);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref valueChangedHandler, newEventHandler, currentEventHandler);
            }
            while ((object)eventHandler != (object)currentEventHandler);
        }
        public void RemoveValueChangedHandler(EventHandler e)
        {
            EventHandler eventHandler = valueChangedHandler;
            EventHandler currentEventHandler;
            do
            {
                currentEventHandler = eventHandler;
                EventHandler newEventHandler =
                   (EventHandler)Delegate.Remove(
                        currentEventHandler,
                       e);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref valueChangedHandler, newEventHandler, currentEventHandler);
            }
            while ((object)eventHandler != (object)currentEventHandler);
        }

        /// <summary>
        /// Thumb height is in proportion to largeChange/maximum, capped at the track height, with a
        /// floor of 20 pixels. For example, with Height 200 and 17-pixel buttons the track is 166;
        /// 10/100 * 166 gives 16, which is raised to 20.
        /// </summary>
        private int BarSliderHeight
        {
            get
            {
                int height = Height - (GetUpButtonImage().Height + GetDownButtonImage().Height);
                int barheight = (int)(((float)GetLargeChange() / (float)GetMaximum()) * height);
                if (barheight > height) barheight = height;
                if (barheight < 20) barheight = 20;

                return barheight;
            }
        }

        public int GetLargeChange()
        {
            return largeChange;
        }

        public void SetLargeChange(int value)
        {
            largeChange = value;
            Invalidate();
        }

        public int GetSmallChange()
        {
            return smallChange;
        }

        public void SetSmallChange(int value)
        {
            smallChange = value;
            Invalidate();
        }

        public int GetMinimum()
        {
            return minimum;
        }

        public void SetMinimum(int value)
        {
            minimum = value;
            Invalidate();
        }

        public int GetMaximum()
        {
            return maximum;
        }

        public void SetMaximum(int value)
        {
            maximum = value;
            Invalidate();
        }

        public int GetValue()
        {
            return currentValue;
        }

        /// <summary>
        /// Clamps the value to [minimum, maximum], then moves the thumb to match. No value-changed
        /// or scroll event is raised here.
        /// </summary>
        public void SetValue(int value)
        {
            if (value < GetMinimum())
            {
                currentValue = GetMinimum();
            }
            else if (value > GetMaximum())
            {
                currentValue = GetMaximum();
            }
            else
            {
                currentValue = value;
            }
            int height = Height - (GetUpButtonImage().Height + GetDownButtonImage().Height);
            int barheight = (int)(((float)GetLargeChange() / (float)GetMaximum()) * height);
            if (barheight > height) barheight = height;
            if (barheight < 20) barheight = 20;
            // With a 166-pixel track and a 20-pixel thumb, barTop is 146. With range 100-0-10 =
            // 90, a value of 45 gives 0.5 * 146 = 73 pixels. A range of 0 leaves the thumb at the
            // top rather than dividing by zero.
            int barTop = height - barheight;
            int range = GetMaximum() - GetMinimum() - GetLargeChange();
            float v = 0f;
            if (range != 0) v = (float)(currentValue - GetMinimum()) / (float)range;
            if (v > 1f) v = 1f;
            float bTop = v * barTop;
            thumbOffset = (int)bTop;
            Invalidate();
        }

        public Image GetUpButtonImage()
        {
            return upButtonImage;
        }

        public void SetUpButtonImage(Image value)
        {
            upButtonImage = value;
        }

        public Image GetDownButtonImage()
        {
            return downButtonImage;
        }

        public void SetDownButtonImage(Image value)
        {
            downButtonImage = value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Nearest-neighbour keeps the stretched button images sharp-edged.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            if (GetUpButtonImage() != null) e.Graphics.DrawImage(GetUpButtonImage(), 0, 0, Width, GetUpButtonImage().Height);
            // The track fill runs under the down button, which is drawn over it afterwards, so the
            // drawing order matters. The border goes last so nothing covers it.
            e.Graphics.FillRectangle(trackBrush, new Rectangle(0, GetUpButtonImage().Height, Width, Height - GetDownButtonImage().Height));

            int height = Height - (GetUpButtonImage().Height + GetDownButtonImage().Height);
            int barheight = (int)(((float)GetLargeChange() / (float)GetMaximum()) * height);
            if (barheight > height) barheight = height;
            if (barheight < 20) barheight = 20;

            int y = thumbOffset;
            y += GetUpButtonImage().Height;
            e.Graphics.FillRectangle(thumbBrush, 0, y, Width, barheight);

            if (GetDownButtonImage() != null) e.Graphics.DrawImage(GetDownButtonImage(), 0, Height - GetDownButtonImage().Height, Width, GetDownButtonImage().Height);
            e.Graphics.DrawRectangle(borderPen, new Rectangle(0, 0, Width - 1, Height - 1));
        }

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
                // Turning AutoSize on snaps the width to the up-button image.
                if (base.AutoSize)
                {
                    Width = upButtonImage.Width;
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // VSScrollBar
            //
            this.Name = "vsScrollBar";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VSScrollBar_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VSScrollBar_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VSScrollBar_MouseUp);
            this.ResumeLayout(false);
        }

        void VSScrollBar_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit tests use the cursor position at the moment the handler runs, not
            // e.Location.
            Point p = PointToClient(Cursor.Position);

            int height = Height - (GetUpButtonImage().Height + GetDownButtonImage().Height);
            int barheight = (int)(((float)GetLargeChange() / (float)GetMaximum()) * height);
            if (barheight > height) barheight = height;
            if (barheight < 20) barheight = 20;
            int y = thumbOffset;
            y += GetUpButtonImage().Height;
            Rectangle rect = new Rectangle(new Point(1, y), new Size(GetUpButtonImage().Width, barheight));
            if (rect.Contains(p))
            {
                // Remembers where in the thumb the click landed, so that dragging keeps that point
                // under the cursor.
                clickOffset = p.Y - y;
                dragging = true;
            }
            Rectangle rectUp = new Rectangle(1, 0, GetUpButtonImage().Width, GetUpButtonImage().Height);
            if (rectUp.Contains(p))
            {
                PerformTrackingStep(height, barheight, ScrollDirection.Up, GetSmallChange());
            }
            // Sized from the up-button image, so both buttons are taken to be the same size.
            Rectangle rectDown = new Rectangle(1, GetUpButtonImage().Height + height, GetUpButtonImage().Width, GetUpButtonImage().Height);
            if (rectDown.Contains(p))
            {
                PerformTrackingStep(height, barheight, ScrollDirection.Down, GetSmallChange());
            }
            Rectangle rectMain = new Rectangle(1, GetUpButtonImage().Height, GetUpButtonImage().Width, height);
            // A click on the track outside the thumb pages by largeChange toward the click.
            if (!rect.Contains(p) && rectMain.Contains(p))
            {
                PerformTrackingStep(height, barheight, p.Y < rect.Y ? ScrollDirection.Up : ScrollDirection.Down, GetLargeChange());
            }
        }

        /// <summary>
        /// Converts a value step into pixels as track pixels * amount / maximum: 146 * 10 / 100 =
        /// 14. It returns with no events when nothing can scroll.
        /// </summary>
        private void PerformTrackingStep(int height, int BarHeight, ScrollDirection direction, int amount)
        {
            int scrollableRange = GetMaximum() - GetMinimum() - GetLargeChange();
            int thumbTravel = height - BarHeight;
            int pixelStep = (int)((float)thumbTravel * (float)amount / maximum);

            if (scrollableRange <= 0 || thumbTravel <= 0) return;
            switch (direction)
            {
                case ScrollDirection.Up:
                    // At either end the thumb snaps to the edge and the value is set to that end.
                    // Otherwise SetValue recomputes thumbOffset from the new value, overriding the
                    // pixel step.
                    if (thumbOffset - pixelStep < 0)
                    {
                        thumbOffset = 0;
                        SetValue(GetMinimum());
                    }
                    else
                    {
                        thumbOffset -= pixelStep;
                        SetValue(GetValue() - amount);
                    }
                    break;
                case ScrollDirection.Down:
                    if (thumbOffset + pixelStep > thumbTravel)
                    {
                        thumbOffset = (thumbTravel);
                        SetValue(GetMaximum() - GetLargeChange());
                    }
                    else
                    {
                        thumbOffset += pixelStep;
                        SetValue(GetValue() + amount);
                    }
                    break;
            }
            // Both events fire after every step, including a snap to an end. Scroll handlers
            // receive null arguments.
            if (valueChangedHandler != null) valueChangedHandler(this, new EventArgs());
            if (scrollHandler != null) scrollHandler(this, null);
            Invalidate();
        }

        void VSScrollBar_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
            startDrag = false;
        }
        bool dragging = false;
        bool startDrag = false;
        void VSScrollBar_MouseMove(object sender, MouseEventArgs e)
        {
            // Value-changed and scroll events fire on every mouse move over the control, even when
            // no drag is in progress.
            if(dragging)startDrag = true;
            if (startDrag) DragTheScrollBar(e.Y);
            if (valueChangedHandler != null) valueChangedHandler.Invoke(this, new EventArgs());
            if (scrollHandler != null) scrollHandler.Invoke(this, null);
        }
        private void DragTheScrollBar(int yposition)
        {
            int range = GetMaximum() - GetMinimum();
            int height = Height - (GetUpButtonImage().Height + GetDownButtonImage().Height);
            int barHeight = (int)(((float)GetLargeChange() / (float)GetMaximum()) * height);
            if (barHeight > height) barHeight = height;
            if (barHeight < 20) barHeight = 20;
            int orig_y = clickOffset;
            int thumbTravel = height - barHeight;
            if (dragging && range > 0 && thumbTravel > 0)
            {
                // The top is relative to the track, minus the grip point, so the thumb does not
                // jump to the cursor.
                int top = yposition - (GetUpButtonImage().Height + orig_y);
                if (top < 0)
                {
                    thumbOffset = 0;
                    top = 0;
                }
                else if (top > thumbTravel)
                {
                    thumbOffset = thumbTravel;
                    top = thumbTravel;
                }
                else
                {
                    thumbOffset = yposition - (GetUpButtonImage().Height + orig_y);
                }
                // Maps thumb pixels back to a value in minimum..maximum-largeChange: 73 of 146 *
                // (100-0-10) = 45. It writes currentValue directly, without going through SetValue.
                float val = GetMinimum() + ((float)thumbOffset / (float)thumbTravel) * (GetMaximum() - GetMinimum() - GetLargeChange());
                currentValue = (int)val;
                // Processes queued window messages inside this mouse-move handler, so other
                // handlers, including this one, can run before it returns.
                Application.DoEvents();
                Invalidate();
            }
        }
    }
