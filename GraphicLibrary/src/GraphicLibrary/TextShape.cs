using System.Drawing;
using System.Drawing.Drawing2D;

namespace GraphicLibrary
{
   /// <summary>
   /// The outline of Text, traced with the figure's pen.
   /// </summary>
   [System.Serializable]
   public class TextShape : BaseShape
   {
      private string _text;
      private int _x;
      private int _y;
      private SerializableFont _font;

      public string Text { get { return _text; } set { _text = value; } }
      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public SerializableFont Font { get { return _font; } set { _font = value; } }

      public TextShape()
      {
      }

      public TextShape(Figure figure, string text, int x, int y, SerializableFont font)
         : base(figure)
      {
         Text = text;
         X = x;
         Y = y;
         Font = font;
      }

      /// <summary>
      /// The text as a path with its top-left corner at X, Y; the font size is taken in figure units.
      /// </summary>
      private GraphicsPath GetPath()
      {
         GraphicsPath path = new GraphicsPath();
         path.AddString(Text, Font.Font.FontFamily, (int)Font.Font.Style, Font.Font.Size, new Point(X, Y), StringFormat.GenericDefault);
         return path;
      }

      public override void Draw(Graphics g)
      {
         using (GraphicsPath path = GetPath())
         {
            g.DrawPath(Figure.Pen.Pen, path);
         }
      }

      /// <summary>
      /// The path is scaled by ScaleF and zoomed, then offset by left and top.
      /// </summary>
      public override void Draw(Graphics g, int left, int top)
      {
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         using (GraphicsPath path = GetPath())
         {
            path.Transform(new Matrix(Common.GraphUtils.Zoom(Figure.ScaleF.Width), 0, 0, Common.GraphUtils.Zoom(Figure.ScaleF.Height), left, top));
            g.DrawPath(pen, path);
         }
      }
   }
}
