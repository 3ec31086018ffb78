/*
 * Draws a horizontal and a vertical ruler, each with ticks, numeric labels and a dark red marker
 * at the mouse position. The first call of each method renders the tick marks into a bitmap and
 * stores it in ImageCache; later calls reuse that bitmap until the field is cleared. Every call
 * then draws the labels and the mouse marker fresh. Both methods use GraphUtils to map virtual
 * coordinates to pixels, so the cached ticks keep whatever mapping held when they were first
 * drawn.
 */
using System.Drawing;
using Common;

namespace Win.Business
{
    public class ScaleManager
    {
        public static void DrawHorizontalScale(Graphics g)
        {
            Pen p = new Pen(Color.Black);
            int delta = 5000;
            // With delta 5000, rangeBegin is -5000/200 - 1 = -26 and rangeEnd is 26, so i runs
            // from -26 to 25 and major ticks fall at virtual -2600 through 2500.
            int rangeBegin = -delta / 200 - 1;
            int rangeEnd = delta / 200 + 1;
            if (ImageCache.HorizontalScale == null)
            {
                // The strip is delta + 18 pixels wide and 17 high, and every tick ends on the
                // baseline at y = 16.
                Bitmap image = new Bitmap(delta + 18, 17);
                using (Graphics imageGraphics = Graphics.FromImage(image))
                {
                    imageGraphics.DrawLine(p, GraphUtils.ConvertVirtualXToScreenX(-delta / 2) - 18, 16, GraphUtils.ConvertVirtualXToScreenX(delta / 2) + 18, 16);
                    for (int i = rangeBegin; i < rangeEnd; i++)
                    {
                        // Major ticks every 100 units run from y 2 to 16. Half ticks at +50 start
                        // at 8, and minor ticks every 10 start at 12, so the three lengths stay
                        // distinct.
                        imageGraphics.DrawLine(p, GraphUtils.ConvertVirtualXToScreenX(i * 100), 2, GraphUtils.ConvertVirtualXToScreenX(i * 100), 16);
                    }
                    for (int i = rangeBegin; i < rangeEnd; i++)
                    {
                        imageGraphics.DrawLine(p, GraphUtils.ConvertVirtualXToScreenX(i * 100 + 50), 8, GraphUtils.ConvertVirtualXToScreenX(i * 100 + 50), 16);
                    }
                    for (int i = rangeBegin; i < rangeEnd; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            // The j = 0 minor tick lands on the major tick at the same x and is
                            // hidden by it.
                            imageGraphics.DrawLine(p, GraphUtils.ConvertVirtualXToScreenX(i * 100 + j * 10), 12, GraphUtils.ConvertVirtualXToScreenX(i * 100 + j * 10), 16);
                        }
                    }
                }
                ImageCache.HorizontalScale = image;
            }
            // Labels are not cached and are redrawn on every call, one per major tick, starting at
            // the tick's x and y = 1.
            g.DrawImage(ImageCache.HorizontalScale, 0, 0);
            Font f = new Font("Tahoma", 8.25f);
            Brush b = new SolidBrush(Color.Black);
            for (int i = rangeBegin; i < rangeEnd; i++)
            {
                PointF point = new PointF(GraphUtils.ConvertVirtualXToScreenX(i * 100), 1);
                g.DrawString((i * 100).ToString(), f, b, point);
            }
            f.Dispose();
            b.Dispose();
            p.Dispose();
            p = new Pen(Color.DarkRed);
            // The marker is redrawn on every call over the full strip height, following
            // Context.MouseLocation.X.
            g.DrawLine(p, Context.MouseLocation.X, 0, Context.MouseLocation.X, 16);
            p.Dispose();
        }
        public static void DrawVerticalScale(Graphics g)
        {
            Pen p = new Pen(Color.Black);
            int delta = 5000;
            int rangeBegin = -delta / 200 - 1;
            int rangeEnd = delta / 200 + 1;
            if (ImageCache.VerticalScale == null)
            {
                // The vertical strip mirrors the horizontal one: 26 pixels wide, with ticks ending
                // at x = 25. Major ticks start at 11, half ticks at 17 and minor ticks at 21.
                Bitmap image = new Bitmap(26, delta + 18);
                using (Graphics imageGraphics = Graphics.FromImage(image))
                {
                    imageGraphics.DrawLine(p, 25, GraphUtils.ConvertVirtualYToScreenY(-delta / 2) - 18, 25, GraphUtils.ConvertVirtualYToScreenY(delta / 2) + 18);
                    for (int i = rangeBegin; i < rangeEnd; i++)
                    {
                        imageGraphics.DrawLine(p, 11, GraphUtils.ConvertVirtualYToScreenY(i * 100), 25, GraphUtils.ConvertVirtualYToScreenY(i * 100));
                    }
                    for (int i = rangeBegin; i < rangeEnd; i++)
                    {
                        imageGraphics.DrawLine(p, 17, GraphUtils.ConvertVirtualYToScreenY(i * 100 + 50), 25, GraphUtils.ConvertVirtualYToScreenY(i * 100 + 50));
                    }
                    for (int i = rangeBegin; i < rangeEnd; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            imageGraphics.DrawLine(p, 21, GraphUtils.ConvertVirtualYToScreenY(i * 100 + j * 10), 25, GraphUtils.ConvertVirtualYToScreenY(i * 100 + j * 10));
                        }
                    }
                }
                ImageCache.VerticalScale = image;
            }
            g.DrawImage(ImageCache.VerticalScale, 0, 0);
            Font f = new Font("Tahoma", 8.25f);
            Brush b = new SolidBrush(Color.Black);
            for (int i = rangeBegin; i < rangeEnd; i++)
            {
                PointF point = new PointF(1, GraphUtils.ConvertVirtualYToScreenY(i * 100));
                g.DrawString((i * 100).ToString(), f, b, point);
            }
            f.Dispose();
            b.Dispose();
            p.Dispose();
            p = new Pen(Color.DarkRed);
            // The marker spans x 9 to 25 at the mouse's Y, leaving the left edge clear for the
            // labels.
            g.DrawLine(p, 9, Context.MouseLocation.Y, 25, Context.MouseLocation.Y);
            p.Dispose();
        }
    }
}
