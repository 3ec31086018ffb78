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
         string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".glo");
         figure.Save(path);

         Figure loaded = Figure.Load(path);
         File.Delete(path);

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
   }
}
