/*
 * Base for drawable shapes: Draw(g) forwards to the offset overload, which draws nothing unless
 * overridden, and the owning Figure is not serialized.
 */
using System.Xml.Serialization;
using System.Drawing;

namespace GraphicLibrary
{
   [System.Serializable]
   public class BaseShape
   {
      [XmlIgnore]
      public Figure Figure {get; set;}

      public BaseShape()
      {
      }

      public BaseShape(Figure figure)
      {
         Figure = figure;
      }

      public virtual void Draw(Graphics g)
      {
         Draw(g, 0, 0);
      }

      public virtual void Draw(Graphics g, int left, int top)
      {
      }
   }
}
