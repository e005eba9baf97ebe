/*
 * Places a 40 by 30 region, then moves it to a point, shifts it by a fractional offset and doubles
 * its size, printing the rectangle after each step.
 */
using System;
using System.Drawing;

namespace ROI.Example
{
    public static class Program
    {
        public static void Main()
        {
            Window window = new Window();
            window.RegionOfInterest = new Rectangle(80, 105, 40, 30);
            Console.WriteLine("Placed:  " + window.RegionOfInterest);
            window.MoveCentreTo(300, 60);
            Console.WriteLine("Moved:   " + window.RegionOfInterest);
            // The fractional offset shows how Window rounds movement.
            window.MoveCentreBy(-40.5f, 20f);
            Console.WriteLine("Shifted: " + window.RegionOfInterest);
            window.Resize(2f);
            Console.WriteLine("Resized: " + window.RegionOfInterest);
        }
    }
}
