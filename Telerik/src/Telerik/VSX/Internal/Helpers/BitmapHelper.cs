using System.Drawing;

namespace Telerik.VSX.Internal.Helpers
{
    public static class BitmapHelper
    {
        public static Bitmap Resize(Bitmap bitmap, Size size)
        {
            return new Bitmap(bitmap, size);
        }

        /// <summary>
        /// The region covered by the bitmap's pixels that are not fully transparent, built from
        /// the runs of such pixels on each row.
        /// </summary>
        public static Region ConvertBitmapToRegion(Bitmap bitmap)
        {
            Region region = new Region(Rectangle.Empty);
            for (int y = 0; y < bitmap.Height; y++)
            {
                int x = 0;
                while (x < bitmap.Width)
                {
                    while (x < bitmap.Width && bitmap.GetPixel(x, y).A == 0)
                    {
                        x++;
                    }
                    int start = x;
                    while (x < bitmap.Width && bitmap.GetPixel(x, y).A != 0)
                    {
                        x++;
                    }
                    if (x > start)
                    {
                        region.Union(new Rectangle(start, y, x - start, 1));
                    }
                }
            }
            return region;
        }
    }
}
