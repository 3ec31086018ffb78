using System;
using System.Drawing;

namespace GraphicLibrary
{
   /// <summary>
   /// A pen that XmlSerializer can write: only its colour (as ARGB) and width are saved.
   /// </summary>
   [Serializable]
   public sealed class SerializablePen
   {
      private Pen _pen;

      public SerializablePen()
      {
         _pen = new Pen(Color.Black, 1);
      }

      public SerializablePen(Pen pen)
      {
         _pen = pen;
      }

      [System.Xml.Serialization.XmlIgnore]
      public Pen Pen
      {
         get { return _pen; }
      }

      public int Argb
      {
         get { return _pen.Color.ToArgb(); }
         set { _pen.Color = Color.FromArgb(value); }
      }

      public float Width
      {
         get { return _pen.Width; }
         set { _pen.Width = value; }
      }
   }
}
