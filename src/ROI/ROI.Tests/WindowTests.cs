/*
 * Checks Window's placement arithmetic: each test places a region through Place, moves or resizes
 * it, and compares the rectangle or centre, whose expected values keep the region inside a 320 by
 * 240 preview.
 */
using System;
using System.Drawing;
using Xunit;

namespace ROI.Tests
{
    public class WindowTests
    {
        private static Window Place(Int32 x, Int32 y, Int32 width, Int32 height)
        {
            return new Window { RegionOfInterest = new Rectangle(x, y, width, height) };
        }

        [Fact]
        public void MoveCentreToMovesTheCentreToThePoint()
        {
            Window window = Place(0, 0, 40, 30);
            window.MoveCentreTo(100, 100);
            // Centre (100, 100) minus half of 40 by 30 gives the corner (80, 85).
            Assert.Equal(new Rectangle(80, 85, 40, 30), window.RegionOfInterest);
            window.MoveCentreTo(49.2f, 50f);
            // 49.2 rounds up to 50, so a fractional target lands on the next whole pixel.
            Assert.Equal(new Point(50, 50), window.Centre);
        }

        [Fact]
        public void MoveCentreByMovesByTheOffsetRoundedUp()
        {
            Window window = Place(80, 105, 40, 30);
            window.MoveCentreBy(2.5f, -3.5f);
            // 2.5 rounds up to 3 and -3.5 up to -3, giving (83, 102).
            Assert.Equal(new Rectangle(83, 102, 40, 30), window.RegionOfInterest);
        }

        [Fact]
        public void ResizeScalesAboutTheCentre()
        {
            Window window = Place(80, 105, 40, 30);
            window.Resize(1.5f);
            // Scaling to 60 by 45 keeps the centre at (100, 120), so the corner becomes (70, 98).
            Assert.Equal(new Rectangle(70, 98, 60, 45), window.RegionOfInterest);
        }

        [Fact]
        public void MovesKeepTheWindowInsideThePreview()
        {
            Window window = Place(0, 0, 40, 30);
            window.MoveCentreTo(310, 235);
            // The corner stops at (320 - 40, 240 - 30).
            Assert.Equal(new Rectangle(280, 210, 40, 30), window.RegionOfInterest);
            window.MoveCentreTo(5, 5);
            Assert.Equal(new Rectangle(0, 0, 40, 30), window.RegionOfInterest);
            window = Place(0, 0, 400, 300);
            window.MoveCentreTo(160, 120);
            Assert.Equal(new Rectangle(0, 0, 320, 240), window.RegionOfInterest);
        }

        [Fact]
        public void ResizeIgnoresNonPositiveScalesAndTrimsAtTheEdge()
        {
            Window window = Place(280, 0, 40, 30);
            window.Resize(0f);
            window.Resize(-1f);
            Assert.Equal(new Rectangle(280, 0, 40, 30), window.RegionOfInterest);
            window.Resize(2f);
            // Doubling about centre (300, 15) would give (260, -15, 80, 60); trimming to the
            // preview leaves (260, 0, 60, 45).
            Assert.Equal(new Rectangle(260, 0, 60, 45), window.RegionOfInterest);
        }
    }
}
