/*
 * A container shape that draws its child shapes in list order and saves or loads them as XML.
 * Child shapes read the figure's Brush, Pen and ScaleF while drawing, so the ScaleF that Resize
 * sets changes how every child renders at the next Draw. Load relinks each child to its figure,
 * because that reference is excluded from the XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;

namespace GraphicLibrary
{
   /// <summary>
   /// XmlSerializer must know every concrete type that can appear in Shapes, so a shape type
   /// missing from this list fails to serialize or deserialize.
   /// </summary>
   [System.Serializable]
   [XmlInclude(typeof(RoundRectangleShape))]
   [XmlInclude(typeof(CornerCircleShape))]
   [XmlInclude(typeof(FillCornerCircleShape))]
   [XmlInclude(typeof(FillRoundRectangleShape))]
   [XmlInclude(typeof(CircleShape))]
   [XmlInclude(typeof(FillCircleShape))]
   [XmlInclude(typeof(BezierShape))]
   [XmlInclude(typeof(LineShape))]
   [XmlInclude(typeof(PolygonShape))]
   [XmlInclude(typeof(FillPolygonShape))]
   [XmlInclude(typeof(TextShape))]
   [XmlInclude(typeof(FillTextShape))]
   [XmlInclude(typeof(ClosedCurveShape))]
   [XmlInclude(typeof(CurveShape))]
   [XmlInclude(typeof(EllipseShape))]
   [XmlInclude(typeof(FillClosedCurveShape))]
   [XmlInclude(typeof(FillEllipseShape))]
   [XmlInclude(typeof(PieShape))]
   [XmlInclude(typeof(FillPieShape))]
   [XmlInclude(typeof(FillRectangleShape))]
   [XmlInclude(typeof(RectangleShape))]
   [XmlInclude(typeof(FillStarShape))]
   [XmlInclude(typeof(StarShape))]
   [XmlInclude(typeof(SnowFlakeShape))]
   [XmlInclude(typeof(TreeShape))]
   [XmlInclude(typeof(Figure))]
   public class Figure : BaseShape
   {
      private List<BaseShape> _shapes;
      private Size _area;
      private SizeF _scaleF;

      public List<BaseShape> Shapes
      {
         get { return _shapes; }
         set { _shapes = value; }
      }

      private SerializablePen _pen = new SerializablePen(new Pen(System.Drawing.Color.Black, 1));
      public SerializablePen Pen
      {
         get { return _pen; }
         set { _pen = value; }
      }

      private SerializableBrush _brush = new SerializableBrush(new SolidBrush(System.Drawing.Color.Black));
      public SerializableBrush Brush
      {
         get { return _brush; }
         set { _brush = value; }
      }

      public Size Area
      {
         get { return _area; }
         set { _area = value; }
      }

      public SizeF ScaleF
      {
         get { return _scaleF; }
         set { _scaleF = value; }
      }

      /// <summary>
      /// XmlSerializer needs this parameterless constructor; it gives a 100x100 area.
      /// </summary>
      public Figure()
         : this(new Size(100, 100))
      {         
      }

      public Figure(Size area)
         : base(null)
      {
         Shapes = new List<BaseShape>();
         Area = area;
         // Unit scale means children draw at their stored coordinates until Resize is called.
         ScaleF = new SizeF(1f, 1f);
      }

      public override void Draw(Graphics g)
      {
         // The caller's Graphics is left in HighQuality smoothing after drawing; the previous mode
         // is not restored.
         g.SmoothingMode = SmoothingMode.HighQuality;
         for (int i = 0; i < Shapes.Count; i++)
         {
            Shapes[i].Draw(g);
         }
      }


      public override void Draw(Graphics g, int left, int top)
      {
         g.SmoothingMode = SmoothingMode.HighQuality;
         for (int i = 0; i < Shapes.Count; i++)
         {
            Shapes[i].Draw(g, left, top);
         }
      }

      public void Save(string filePath)
      {
         // Creates the target folder if needed; File.Create then overwrites any existing file.
         string directory = new FileInfo(filePath).DirectoryName;
         if (!Directory.Exists(directory))
            Directory.CreateDirectory(directory);
         using (Stream stream = File.Create(filePath))
         {
            XmlSerializer serializer = new XmlSerializer(typeof(Figure));
            serializer.Serialize(stream, this);
         }
      }

      public static Figure Load(string filePath)
      {
         Figure figure = null;
         try
         {
            using (Stream stream = File.OpenRead(filePath))
            {
               XmlSerializer serializer = new XmlSerializer(typeof(Figure));
               figure = (Figure)serializer.Deserialize(stream);
            }
         }
         catch (Exception e)
         {
            // A missing or unreadable file yields an empty default figure rather than an
            // exception; the error is only logged.
            figure = new Figure();
            Common.CLogger.WriteLog(Common.ELogLevel.ERROR, e.ToString());
         }
         // Figure is XmlIgnore on BaseShape, so deserialized children come back with it null and
         // must be relinked before they can draw.
         foreach (BaseShape shape in figure.Shapes)
         {
            shape.Figure = figure;
         }
         return figure;
      }

      /// <summary>
      /// main scaling function
      /// must be aspect ratio for good work
      /// </summary>
      /// <param name="newWidth"></param>
      /// <param name="newHeight"></param>
      public void Resize(float newWidth, float newHeight)
      {
         // Area itself stays fixed and only the ratio changes; e.g. Area 100x100 resized to
         // 200x150 gives ScaleF 2 x 1.5, so x and y scale differently unless the new size keeps
         // the aspect ratio.
         ScaleF = new SizeF(newWidth / Area.Width, newHeight / Area.Height);
      }
   }

}
