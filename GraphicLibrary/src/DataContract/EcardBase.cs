/*
 * Holds the position, size, color, transparency, rotation, flip and lock state shared by every
 * ecard element, plus runtime-only point arrays. Elements round-trip through XML: Serialize writes
 * the runtime type's public properties to a byte array, and Deserialize reads them back with a
 * caller-given type and then calls PostSerializationInit. The drawing and resizing members here do
 * nothing, so derived types supply the actual behavior.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;

namespace DataContract
{
    /// <summary>
    /// These attributes let a serializer built for EcardBase accept the listed derived types as
    /// well, marking each one by its concrete type in the XML.
    /// </summary>
    [XmlInclude(typeof(EcardLabel)), XmlInclude(typeof(EcardRectangleBase)), XmlInclude(typeof(EcardShape)), XmlInclude(typeof(EcardIcon))]
    public class EcardBase
    {
        #region Fields

        private float _top;                                                 // Coordinate
        private float _left;                                                // Coordinate

        private byte _transparent;                                          // Transparency
        private int _rotateAngle;                                           // Rotated angle
        private SerializableColor _ecardColor;                              // Color of this ecard
        private bool _isLocked;                                             // Is locked for events, rotating, dragging Ecards
        private bool _flipHorizontal, _flipVertical;                        // Is this Ecard flipped horizontal or vertical

        /// <summary>
        /// Protected so derived types can read and change the size directly without going through
        /// the virtual SizeF property.
        /// </summary>
        protected SizeF _sizeF;

        /// <summary>
        /// Marked XmlIgnore through the Points property, so it is never written to XML and comes
        /// back null after Deserialize.
        /// </summary>
        private PointF[] _points = null;                                  // Points that points rotations    
        private PointF[] _draggableBorderPoints = null;
        private bool _isForExport;
        #endregion

        #region Properties

        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public virtual byte Transparent
        {
            get { return _transparent; }
            set { _transparent = value; }
        }

        public int RotateAngle
        {
            get { return _rotateAngle; }
            set { _rotateAngle = value; }
        }

        public SerializableColor EcardColor
        {
            get { return _ecardColor; }
            set { _ecardColor = value; }
        }

        public bool IsLocked
        {
            get { return _isLocked; }
            set { _isLocked = value; }
        }

        public bool FlipHorizontal
        {
            get { return _flipHorizontal; }
            set { _flipHorizontal = value; }
        }

        public bool FlipVertical
        {
            get { return _flipVertical; }
            set { _flipVertical = value; }
        }

        public virtual SizeF SizeF
        {
            get { return _sizeF; }
            set { _sizeF = value; }
        }

        //for runtime

        [XmlIgnore]
        public PointF[] Points
        {
            get { return _points; }
            set { _points = value; }
        }

        [XmlIgnore]
        public PointF[] DraggableBorderPoints
        {
            get { return _draggableBorderPoints; }
            set { _draggableBorderPoints = value; }
        }

        /// <summary>
        /// if true does not show "bad text" notation
        /// </summary>
        [XmlIgnore]
        public bool IsForExport
        {
            get { return _isForExport; }
            set { _isForExport = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// XmlSerializer calls this parameterless constructor when reading, so these defaults stay
        /// in place for any property missing from the XML.
        /// </summary>
        public EcardBase()
        {
            Top = 0;
            Left = 0;
            EcardColor = new SerializableColor(Color.Black);
            // Transparent is virtual, so a derived override of its setter runs here, before the
            // derived constructor body has run.
            Transparent = 255;
            RotateAngle = 0;
        }

        #endregion

        #region Virtual methods

        public virtual void Draw(Graphics g)
        {
            // Size(1, 1) converts implicitly to a SizeF, so a call without koef hands the other
            // overload a koef of 1 by 1.
            Draw(g, new Size(1, 1));
        }

        /// <summary>
        /// The base version draws nothing, so anything that appears on the Graphics comes from
        /// derived overrides.
        /// </summary>
        public virtual void Draw(Graphics g, SizeF koef)
        {
        }

        /// <summary>
        /// The base type ignores resizing, and staticBorderIndex is not used here.
        /// </summary>
        public virtual void Resize(float newWidth, float newHeight, int staticBorderIndex)
        {
            return;
        }

        public virtual void DrawFrame(Graphics g)
        {
            return;
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Serializes an ecard object
        /// </summary>
        /// <returns>Serialized byte array</returns>
        public byte[] Serialize()
        {
            byte[] arrBuffer = null;

            using (Stream stream = new MemoryStream())
            {
                // The serializer is built from the runtime type, so a derived element is written
                // with its own fields and root element; reading it back needs that same type
                // passed to Deserialize.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stream, this);

                // Serializing leaves the position at the end of the stream, so it must be rewound
                // or Read would copy nothing.
                stream.Position = 0;
                arrBuffer = new byte[stream.Length];
                stream.Read(arrBuffer, 0, (int)stream.Length);
            }

            return arrBuffer;
        }

        /// <summary>
        /// Deserializes an ecard object
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="type"></param>
        public static EcardBase Deserialize(byte[] buffer, Type type)
        {
            EcardBase ecardObject = null;

            //Deserialized object
            using (Stream stream = new MemoryStream(buffer))
            {
                // The type must match the root element that Serialize wrote and must be EcardBase
                // or a subclass, or the cast below fails.
                XmlSerializer serializer = new XmlSerializer(type);
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTDs ignored and no resolver, the reader loads nothing beyond the bytes in
                // the buffer.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    ecardObject = (EcardBase)serializer.Deserialize(reader);
                }

                // This is a virtual call, so a derived override runs after all properties from the
                // XML have been set.
                ecardObject.PostSerializationInit();
            }

            return ecardObject;
        }

        /// <summary>
        /// Left empty here so that derived types can add their own steps after deserialization.
        /// </summary>
        public virtual void PostSerializationInit()
        {
            
        }

        #endregion
    }
}
