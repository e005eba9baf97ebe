/*
 * Keeps a rectangular region of interest inside a fixed 320 by 240 preview area. Moves recentre or
 * shift the rectangle, then slide it back inside the area, keeping its size unless it is larger
 * than the area. Resize scales it about its centre and clips it, so growing near an edge can leave
 * it smaller than asked. The property setters apply no bounds check.
 */
using System;
using System.Drawing;

namespace ROI
{
    public partial class Window
    {
        #region CONSTANTS
        private const Int32 PREVIEW_WINDOW_WIDTH = 320;
        private const Int32 PREVIEW_WINDOW_HEIGHT = 240;
        private const Single SEARCH_WINDOW_SCALE = 1.3f;
        #endregion

        #region FIELDS
        /// <summary>
        /// The only state; every property and method reads or writes this rectangle.
        /// </summary>
        private Rectangle _rectangle;
        #endregion

        #region PROPERTIES

        public Rectangle RegionOfInterest
        {
            get
            {
                return _rectangle;
            }
            set
            {
                _rectangle = value;
            }
        }

        public Point Centre
        {
            get 
            { 
                // Integer division rounds down: Left 10 and Right 21 give X 15.
                return new Point((_rectangle.Left + _rectangle.Right) / 2, (_rectangle.Top + _rectangle.Bottom) / 2);
            }
        }

        public Int32 Left
        {
            get
            {
                return _rectangle.Left;
            }
            set
            {
                _rectangle.X = value;
            }
        }

        public  Int32 Right
        {
            get
            {
                return _rectangle.Right;
            }
        }

        public  Int32 Top
        {
            get
            {
                return _rectangle.Top;
            }
            set
            {
                _rectangle.Y = value;
            }
        }

        public  Int32 Bottom
        {
            get
            {
                return _rectangle.Bottom;
            }
        }

        public  Int32 Width
        {
            get
            {
                return _rectangle.Width;
            }
            set
            {
                _rectangle.Width = value;
            }
        }

        public  Int32 Height
        {
            get
            {
                return _rectangle.Height;
            }
            set
            {
                _rectangle.Height = value;
            }
        } 
        #endregion

        #region CONSTRUCTORS
        public Window()
        {
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Ceiling rounds toward positive infinity, so 10.2 becomes 11 and -0.5 becomes 0.
        /// </summary>
        public void MoveCentreTo(Single x, Single y)
        {
            MoveCentreTo((Int32)Math.Ceiling(x), (Int32)Math.Ceiling(y));
        }

        public void MoveCentreTo(Int32 x, Int32 y)
        {
            // The top-left sits half the current size before the centre: width 40 at x 100 puts
            // the left edge at 80.
            _rectangle.X = x - Width / 2;
            _rectangle.Y = y - Height / 2;
            CheckFixedBounds();
        }

        public void MoveCentreBy(Single x, Single y)
        {
            MoveCentreBy((Int32)Math.Ceiling(x), (Int32)Math.Ceiling(y));
        }

        public void MoveCentreBy(Int32 x, Int32 y)
        {
            _rectangle.Offset(x, y);
            CheckFixedBounds();
        }

        public void Resize(Single scale)
        {
            if (scale > 0)
            {
                Int32 xMiddle = Centre.X;
                Int32 yMiddle = Centre.Y;
                _rectangle.Width = (Int32)(Width * scale);
                _rectangle.Height = (Int32)(Height * scale);
                // Shifting by the centre's drift restores the old centre: 100 wide at X 10 grows
                // to 130, the centre moves from 60 to 75, so X becomes -5 before clipping.
                _rectangle.Offset(xMiddle - Centre.X, yMiddle - Centre.Y);
                CheckScaledBounds();
            }
        }

        private void CheckFixedBounds()
        {
            // Slides the rectangle back so its right edge lands on 320: X 300 with width 40
            // becomes X 280.
            if (Left + Width > PREVIEW_WINDOW_WIDTH)
            {
                _rectangle.X = Left - (Right - PREVIEW_WINDOW_WIDTH);
            }
            if (Top + Height > PREVIEW_WINDOW_HEIGHT)
            {
                _rectangle.Y = PREVIEW_WINDOW_HEIGHT - Height;
            }
            // Clamping to zero runs after the right and bottom shifts, so a rectangle wider than
            // the area ends at 0 and is then cut to the area's size.
            _rectangle.Y = Top < 0 ? 0 : Top;
            _rectangle.X = Left < 0 ? 0 : Left;
            _rectangle.Width = Width > PREVIEW_WINDOW_WIDTH ? PREVIEW_WINDOW_WIDTH : Width;
            _rectangle.Height = Height > PREVIEW_WINDOW_HEIGHT ? PREVIEW_WINDOW_HEIGHT : Height;
        } 

        private void CheckScaledBounds()
        {
            // Unlike the fixed check, this trims instead of sliding, so X -5 with width 130
            // becomes X 0 with width 125.
            _rectangle.Intersect(new Rectangle(0, 0, PREVIEW_WINDOW_WIDTH, PREVIEW_WINDOW_HEIGHT));
        }
        #endregion
    }
}
