/*
 * Copies a rectangle of a window's pixels into a new bitmap. It blits from the window's device
 * context into a memory bitmap through GDI. The caller owns the returned Image.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace norneto
{
    public sealed class ScreenImage
    {
        /// <summary>
        /// Raster operation passed to BitBlt for a straight copy of the source pixels.
        /// </summary>
        private static int SRCCOPY = 0xCC0020;

        public ScreenImage()
        {
        }

        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr handlerToDestinationDeviceContext, int x, int y, int nWidth, int nHeight, IntPtr handlerToSourceDeviceContext, int xSrc, int ySrc, int opCode);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr windowHandle);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr windowHandle, IntPtr dc);

        /// <summary>
        /// location is the top-left of the copied area relative to the window's device context, and
        /// size sets both the bitmap and the copied area.
        /// </summary>
        public static Image GetScreenshot(IntPtr windowHandle, Point location, Size size)
        {
            Image image = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                IntPtr hdc = graphics.GetHdc();
                // GetWindowDC covers the whole window, including the frame, so location is
                // measured from the window's outer corner.
                IntPtr dc = GetWindowDC(windowHandle);
                BitBlt(hdc, 0, 0, size.Width, size.Height, dc, location.X, location.Y, ScreenImage.SRCCOPY);
                // Both device contexts are released before the Graphics object is disposed at the
                // end of the using block.
                ReleaseDC(windowHandle, dc);
                graphics.ReleaseHdc(hdc);
            }
            return image;
        }
    }
}
