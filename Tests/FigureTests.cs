/*
 * Checks that a figure saved to a temporary file loads back with the same shape types and still
 * draws, and that shapes land on the expected pixels both at their own size and when resized and
 * drawn at an offset. Draw renders a figure onto a white 400 by 200 bitmap after setting the
 * shared zoom to 1. Inked tells whether one pixel of the result is anything other than white.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using GraphicLibrary;
using Xunit;

namespace Tests
{
   public class FigureTests
   {
      [Fact]
      public void SavedFigureLoadsAndDraws()
      {
         Figure figure = new Figure(new Size(100, 100));
         figure.Shapes.Add(new FillRectangleShape(figure, 10, 10, 30, 20));
         figure.Shapes.Add(new StarShape(figure, 50, 50, 40, 15, 5));
         figure.Shapes.Add(new EllipseShape(figure, 20, 60, 60, 30));
         // A random name in the temporary folder keeps separate runs from writing to the same
         // file.
         string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".glo");
         figure.Save(path);

         Figure loaded = Figure.Load(path);
         // The file is deleted right after loading and before any assertion, so a failing
         // assertion leaves nothing behind.
         File.Delete(path);

         // Only the order and types of the shapes are compared; the pixel count below checks that
         // their sizes and positions still produce ink.
         Assert.Equal(figure.Shapes.Select(s => s.GetType()), loaded.Shapes.Select(s => s.GetType()));
         using (Bitmap bitmap = new Bitmap(100, 100))
         {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
               g.Clear(Color.White);
               loaded.Draw(g);
            }
            int drawn = 0;
            for (int x = 0; x < bitmap.Width; x++)
               for (int y = 0; y < bitmap.Height; y++)
                  if (bitmap.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) drawn++;
            // More than the filled rectangle alone, so the outlines were drawn too.
            Assert.True(drawn > 30 * 20);
         }
      }

      /// <summary>
      /// Unscaled, the figure is resized to its own area and drawn at the origin; scaled, it is
      /// resized to 200 by 200 and drawn 50 pixels to the right. The caller owns and disposes the
      /// returned bitmap.
      /// </summary>
      private static Bitmap Draw(Figure figure, bool scaled)
      {
         Bitmap bitmap = new Bitmap(400, 200);
         using (Graphics g = Graphics.FromImage(bitmap))
         {
            g.Clear(Color.White);
            // Zoom lives in shared static state that other test classes set too, so it is reset
            // before every drawing.
            Common.Context.Zoom = 1;
            figure.Resize(scaled ? 200 : figure.Area.Width, scaled ? 200 : figure.Area.Height);
            if (scaled) figure.Draw(g, 50, 0); else figure.Draw(g);
         }
         return bitmap;
      }

      /// <summary>
      /// Anti-aliased edge pixels count as inked as well, since any colour other than white does.
      /// </summary>
      private static bool Inked(Bitmap bitmap, int x, int y)
      {
         return bitmap.GetPixel(x, y).ToArgb() != Color.White.ToArgb();
      }

      [Fact]
      public void ShapesDrawInPlaceAtAnyScale()
      {
         Figure figure = new Figure(new Size(100, 100));
         // Unscaled, (50,50) lies inside the fill, (5,50) is left of the rectangle, and (11,11)
         // falls inside the bounding box but outside the rounded corner of radius 10. Scaled,
         // (72,22) is cut off by the corner, which now has radius 20.
         figure.Shapes.Add(new FillRoundRectangleShape(figure, 10, 10, 80, 80, 10));
         figure.Shapes.Add(new BezierShape(figure, 10, 95, 40, 95, 60, 95, 90, 95));
         using (Bitmap plain = Draw(figure, false))
            Assert.Equal(new[] { true, false, false }, new[] { Inked(plain, 50, 50), Inked(plain, 5, 50), Inked(plain, 11, 11) });
         // Twice the size, 50 to the right: the rectangle spans 70 to 230, the Bezier lies at y 190.
         using (Bitmap scaled = Draw(figure, true))
            Assert.Equal(new[] { true, false, true }, new[] { Inked(scaled, 75, 45), Inked(scaled, 72, 22), Inked(scaled, 150, 190) });

         Figure wide = new Figure(new Size(400, 60));
         wide.Shapes.Add(new TreeShape(wide, new Size(400, 60)));
         using (Bitmap tree = Draw(wide, false))
            Assert.True(Inked(tree, 200, 30));
      }
   }
}
