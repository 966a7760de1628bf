/*
 * Draws eleven filled circles once, blended from OmniGray to OmniGreen in steps of a tenth. A
 * fraction is then mapped to the nearest lower step's image.
 */
using System.Drawing.Drawing2D;

using System.Drawing;
using System.Windows.Forms;

using OmniCommon;

namespace OmniConfig
{
    class PreloadedDataReceivingImages
    {
        /// <summary>
        /// The width and height in pixels of each square bitmap, which the circle fills completely.
        /// </summary>
        private const int IMAGELENGTH = 33;
        private Bitmap Im_0;
        private Bitmap Im_1;
        private Bitmap Im_2;
        private Bitmap Im_3;
        private Bitmap Im_4;
        private Bitmap Im_5;
        private Bitmap Im_6;
        private Bitmap Im_7;
        private Bitmap Im_8;
        private Bitmap Im_9;
        private Bitmap Im_10;

        /// <summary>
        /// All eleven images are built here, so GetImage(double) only picks one and never draws.
        /// </summary>
        internal PreloadedDataReceivingImages()
        {
            Im_0 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.0);
            Im_1 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.1);
            Im_2 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.2);
            Im_3 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.3);
            Im_4 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.4);
            Im_5 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.5);
            Im_6 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.6);
            Im_7 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.7);
            Im_8 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.8);
            Im_9 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 0.9);
            Im_10 = GetImage(FormManager.OmniGray(), FormManager.OmniGreen(), 1.0);
        }

        /// <summary>
        /// Only exactly 1.0 returns the fully green image. Other values drop to the highest tenth
        /// they reach. Example: 0.95 gives Im_9, 0.85 gives Im_8, and 0.05 or any negative value
        /// gives Im_0.
        /// </summary>
        internal Bitmap GetImage(double percent)
        {
            if (percent == 1.0) return Im_10;
            if (percent >= 0.9) return Im_9;
            if (percent >= 0.8) return Im_8;
            if (percent >= 0.7) return Im_7;
            if (percent >= 0.6) return Im_6;
            if (percent >= 0.5) return Im_5;
            if (percent >= 0.4) return Im_4;
            if (percent >= 0.3) return Im_3;
            if (percent >= 0.2) return Im_2;
            if (percent >= 0.1) return Im_1;
            
            return Im_0;
        }

        /// <summary>
        /// percent is clamped to [0, 1]. Each color channel is a linear blend of c1 and c2,
        /// truncated to int. Example: at 0.5 with red channels 100 and 0, red becomes 50. FromArgb
        /// with three values gives a fully opaque color.
        /// </summary>
        private static Bitmap GetImage(Color c1, Color c2, double percent)
        {
            Bitmap ret = new Bitmap(IMAGELENGTH, IMAGELENGTH);
            Graphics g = Graphics.FromImage(ret);

            if (percent > 1.0) percent = 1.0;
            else if (percent < 0.0) percent = 0.0;

            int r = (int)((double)c1.R * (1 - percent) + (double)c2.R * percent);
            int gg = (int)((double)c1.G * (1 - percent) + (double)c2.G * percent);
            int b = (int)((double)c1.B * (1 - percent) + (double)c2.B * percent);

            Color c = Color.FromArgb(r, gg, b);

            // The circle touches all four edges of the bitmap, so only the corners keep the new
            // bitmap's initial transparent pixels.
            g.FillEllipse(new SolidBrush(c), 0, 0, IMAGELENGTH, IMAGELENGTH);

            return ret;
        }
    }
}
