/*
 * Stores a circle by centre and radius in figure units and draws its outline either directly with
 * the figure's pen or, through the offset overload, scaled by the figure's ScaleF and the zoom.
 */
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class CircleShape : BaseShape
   {
      private int _x;
      private int _y;
      private int _radius;

      /// <summary>
      /// X and Y are the centre.
      /// </summary>
      public int X { get { return _x; } set { _x = value; } }
      public int Y { get { return _y; } set { _y = value; } }
      public int Radius { get { return _radius; } set { _radius = value; } }

      public CircleShape()
      {
      }

      public CircleShape(Figure figure, int x, int y, int radius)
         : base(figure)
      {
         X = x;
         Y = y;
         Radius = radius;
      }

      /// <summary>
      /// Stored units with no scaling: the bounding box starts at centre minus radius and is twice
      /// the radius across.
      /// </summary>
      public override void Draw(Graphics g)
      {
         g.DrawEllipse(Figure.Pen.Pen, X - Radius, Y - Radius, 2 * Radius, 2 * Radius);
      }

      /// <summary>
      /// Unequal ScaleF width and height turn the circle into an ellipse.
      /// </summary>
      public override void Draw(Graphics g, int left, int top)
      {
         // A new pen keeps the figure's own pen width unchanged; its width is the mean of the two
         // scale factors times the zoom, so width 2, scales 1.5 and 0.5, zoom 2 give 2 × 1 × 2 =
         // 4.
         using (Pen pen = new Pen(Figure.Pen.Pen.Color, Figure.Pen.Pen.Width * (Figure.ScaleF.Width + Figure.ScaleF.Height) / 2F * Common.Context.Zoom))
         {
            // The box corner is centre minus radius, scaled and zoomed, then offset: centre X 10,
            // radius 5, scale 2 gives 10 before zoom, then left is added unscaled.
            g.DrawEllipse(pen, left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * (X - Radius)), top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * (Y - Radius)),
               Common.GraphUtils.Zoom(Figure.ScaleF.Width * 2 * Radius), Common.GraphUtils.Zoom(Figure.ScaleF.Height * 2 * Radius));
         }
      }
   }
}
