// Stand-in for the outside CustomShapedFormRegion library, which no package registry serves.
// Written from its one caller, the frmShowWebPage constructor: the window's region is made of the
// bitmap's pixels whose colour is not within the tolerance of the key colour.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CustomShapedFormRegion
{
    public static class BitmapToRegion
    {
        public static Region getRegionFast(Bitmap bitmap, Color transparencyKey, int tolerance)
        {
            int iWidth = bitmap.Width;
            int iHeight = bitmap.Height;
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, iWidth, iHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[iWidth * iHeight];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            bitmap.UnlockBits(data);

            // One rectangle for each run of kept pixels in a row.
            GraphicsPath path = new GraphicsPath();
            for (int y = 0; y < iHeight; y++)
            {
                int x = 0;
                while (x < iWidth)
                {
                    while (x < iWidth && IsKeyColor(pixels[y * iWidth + x], transparencyKey, tolerance))
                    {
                        x++;
                    }
                    int iStart = x;
                    while (x < iWidth && !IsKeyColor(pixels[y * iWidth + x], transparencyKey, tolerance))
                    {
                        x++;
                    }
                    if (x > iStart)
                    {
                        path.AddRectangle(new Rectangle(iStart, y, x - iStart, 1));
                    }
                }
            }
            return new Region(path);
        }

        private static bool IsKeyColor(int iArgb, Color key, int tolerance)
        {
            Color color = Color.FromArgb(iArgb);
            return Math.Abs(color.R - key.R) <= tolerance
                && Math.Abs(color.G - key.G) <= tolerance
                && Math.Abs(color.B - key.B) <= tolerance;
        }
    }
}
