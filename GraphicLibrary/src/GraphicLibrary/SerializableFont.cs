/*
 * Exposes a System.Drawing.Font as plain properties: family name, size and four style flags.
 * Setting any of them rebuilds the wrapped Font through InitFont. The Font itself is excluded from
 * XML serialization, so only the primitives are stored, and the font is recreated as the setters
 * run on load. The parameterless constructor starts with a Tahoma 10 font but leaves the
 * properties at their defaults. The first setter call therefore finds FamilyName null and clears
 * Font until both name and size are set.
 */
using System;
using System.Drawing;

namespace GraphicLibrary
{
	[Serializable]
	public sealed class SerializableFont
	{

        private Font _font;

		public SerializableFont()
		{
            _font = // default font
                new System.Drawing.Font("Tahoma", 10);
		}

        /// <summary>
        /// The caller's font is only read, not kept. FamilyName is assigned first while EmSize is
        /// still 0, so Font stays null until EmSize is set. Each later flag rebuilds the font, and
        /// the final InitFont call builds it once more with every flag in place.
        /// </summary>
        public SerializableFont(Font font)
        {
            FamilyName = font.FontFamily.Name;
            EmSize = font.Size;
            Bold = font.Bold;
            Italic = font.Italic;
            Underline = font.Underline;
            Strikeout = font.Strikeout;
            InitFont();
        }

        /// <summary>
        /// A reference taken from here is disposed by the next property change, so it should not be
        /// held across changes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Font Font
        {
            get
            {
                return _font;
            }
        }

        private string _familyName;
        public string FamilyName
        {
            get
            {
                return _familyName;
            }
            set
            {
                _familyName = value;
                InitFont();
            }
        }

        private float _emSize;
        public float EmSize
        {
            get
            {
                return _emSize;
            }
            set
            {
                _emSize = value;
                InitFont();
            }
        }

        private bool _bold;
        public bool Bold
        {
            get
            {
                return _bold;
            }
            set
            {
                _bold = value;
                InitFont();
            }
        }

        private bool _italic;
        public bool Italic
        {
            get
            {
                return _italic;
            }
            set
            {
                _italic = value;
                InitFont();
            }
        }

        private bool _underline;
        public bool Underline
        {
            get
            {
                return _underline;
            }
            set
            {
                _underline = value;
                InitFont();
            }
        }

        private bool _strikeout;
        public bool Strikeout
        {
            get
            {
                return _strikeout;
            }
            set
            {
                _strikeout = value;
                InitFont();
            }
        }

        private void InitFont()
        {
            // A null family or a zero size leaves Font null rather than throwing, which lets the
            // serializer set properties one at a time. The font replaced is disposed.
            if (_font != null)
                _font.Dispose();
            if ((FamilyName == null) || (EmSize == 0))
            {
                _font = null;
                return;
            }
            // The flags combine bitwise; for example, Bold and Underline set gives Bold |
            // Underline, which is 1 | 4 = 5.
            FontStyle fs = System.Drawing.FontStyle.Regular;
            if (Bold)
                fs |= System.Drawing.FontStyle.Bold;
            if (Italic)
                fs |= System.Drawing.FontStyle.Italic;
            if (Underline)
                fs |= System.Drawing.FontStyle.Underline;
            if (Strikeout)
                fs |= System.Drawing.FontStyle.Strikeout;
            
            _font = new Font(FamilyName, EmSize, fs);
       }
	}
}
