using System.Drawing;
using System.Xml.Serialization;
using Common;

namespace DataContract
{
    /// <summary>
    /// A colour that XmlSerializer can write, as the text ColorUtils.ColorToString gives ("R;G;B").
    /// Alpha is not kept: objects carry their own Transparent.
    /// </summary>
    public class SerializableColor
    {
        private Color _color;

        public SerializableColor()
        {
        }

        public SerializableColor(Color color)
        {
            _color = color;
        }

        [XmlIgnore]
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        [XmlText]
        public string Value
        {
            get { return ColorUtils.ColorToString(_color); }
            set
            {
                string[] rgb = value.Split(';');
                _color = Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
            }
        }
    }
}
