using System;
using System.Drawing;

namespace GraphicLibrary
{
   /// <summary>
   /// A solid brush that XmlSerializer can write: only its colour (as ARGB) is saved.
   /// </summary>
   [Serializable]
   public sealed class SerializableBrush
   {
      private SolidBrush _brush;

      public SerializableBrush()
      {
         _brush = new SolidBrush(Color.Black);
      }

      public SerializableBrush(SolidBrush brush)
      {
         _brush = brush;
      }

      [System.Xml.Serialization.XmlIgnore]
      public Brush Brush
      {
         get { return _brush; }
      }

      public int Argb
      {
         get { return _brush.Color.ToArgb(); }
         set { _brush.Color = Color.FromArgb(value); }
      }
   }
}
