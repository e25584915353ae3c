using System.Drawing;

namespace OSIsoft.PB.Utilities.Graphics
{
    /// <summary>
    /// Bitmaps and Graphics created here are not disposed.
    /// </summary>
    public static class ImagesAndIcons
    {
        /// <summary>
        /// Create icon from any Image including ICO, BMP, PNG, JPEG, TIFF
        /// and native Exif thumbnail.
        /// </summary>
        /// <param name="img">Any Image object.</param>
        /// <param name="size">Applied icon size (16, 32, 48, 256).</param>
        /// <param name="keepAspectRatio">If true the image maintains its aspect ratio.</param>
        public static Icon MakeIcon(System.Drawing.Image img, int size, bool keepAspectRatio)
        {
            Bitmap square = new Bitmap(size, size); // create new bitmap
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(square); // allow drawing to it

            int x, y, w, h; // dimensions for new image

            if (!keepAspectRatio || img.Height == img.Width)
            {
                // just fill the square
                x = y = 0; // set x and y to 0
                w = h = size; // set width and height to size
            }
            else
            {
                // work out the aspect ratio
                float r = (float)img.Width / (float)img.Height;

                // set dimensions accordingly to fit inside size^2 square
                if (r > 1)
                {
                    // w is bigger, so divide h by r
                    w = size;
                    // With size 32 and r of 2.0, h is 16 and y is 8, which centres the image
                    // vertically.
                    h = (int)((float)size / r);
                    x = 0;
                    y = (size - h) / 2; // center the image
                }
                else
                {
                    // h is bigger, so multiply w by r
                    w = (int)((float)size * r);
                    // With size 32 and r of 0.5, w is 16 and x is 8, which centres the image
                    // horizontally.
                    h = size;
                    y = 0;
                    x = (size - w) / 2; // center the image
                }
            }

            // make the image shrink nicely by using HighQualityBicubic mode
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(img, x, y, w, h); // draw the image newly clamped
            g.Flush(); // flushe the graphics (better safe than sorry)

            // return a Windows icon (for some reason Bitmap.GetIcon doesn't turn out nice!)
            return System.Drawing.Icon.FromHandle(square.GetHicon());
        }

    }
}
