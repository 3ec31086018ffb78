/*
 * Scales a size down uniformly so it fits a bounding box, and never enlarges it.
 */
using System;
using System.Linq;
using System.Drawing;

namespace Common
{
    public class SizeHelper
    {
        public static SizeF GetFittedSize(int maxWidth, int maxHeight,
            float width, float height)
        {
            if (width > maxWidth || height > maxHeight)
            {
                // The larger overshoot ratio makes both sides fit; e.g. 400x100 into 200x100 gives
                // max(2, 1) = 2 and a result of 200x50.
                var koeff = Math.Max(width / maxWidth, height / maxHeight);
                return new SizeF(width / koeff, height / koeff);
            }
            return new SizeF(width, height);
        }

        public static float GetFittedKoeff(int maxWidth, int maxHeight,
            float width, float height)
        {
            if (width > maxWidth || height > maxHeight)
            {
                // Returns the same divisor GetFittedSize uses, or 1 when the size already fits.
                return Math.Max(width / maxWidth, height / maxHeight);
            }
           return 1;
        }

    }

}
