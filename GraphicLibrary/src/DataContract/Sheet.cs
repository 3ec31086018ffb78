/*
 * Holds one page's editable state as plain properties for XmlSerializer: the background fill
 * choice and its colours, the background and border picture paths, the sound settings and the
 * object collection. The two picture paths load their bitmaps as soon as they are set, at a
 * quality picked by IsForExport. An export sheet therefore needs IsForExport set before the paths.
 * The bitmaps are XmlIgnore and come back only through their paths, and since IsForExport is not
 * serialized either, a deserialized sheet loads at regular quality.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Common;

namespace DataContract
{
    /// <summary>
    /// One page of a card: its background, border picture, sound and objects.
    /// </summary>
    public class Sheet
    {
        #region Fields

        /// <summary>
        /// Starts as an empty collection rather than null, so IsBlank can read Count on a new
        /// sheet.
        /// </summary>
        private EcardCollection _ecardObjects = new EcardCollection();

        private BackgroundColorTypeEnum _backgroundColorType = BackgroundColorTypeEnum.Solid;
        /// <summary>
        /// All five colours start as non-null white, so a new sheet has a white solid background.
        /// </summary>
        private SerializableColor _solidColor = new SerializableColor(Color.White);
        private SerializableColor _radialGradiantStartColor = new SerializableColor(Color.White);
        private SerializableColor _radialGradiantEndColor = new SerializableColor(Color.White);
        private SerializableColor _linearGradiantStartColor = new SerializableColor(Color.White);
        private SerializableColor _linearGradiantEndColor = new SerializableColor(Color.White);
        private int _gradiantColorAngle;

        /// <summary>
        /// Each picture is kept twice: the path, which is serialized, and the bitmap loaded from
        /// it, which is not.
        /// </summary>
        private string _backgroundImage;
        private Bitmap _backgroundImageBm;
        private bool _lockBackgroundRation;
        private bool _backgroundFlipHorizontal, _backgroundFlipVertical;

        private string _borderImage;
        private Bitmap _borderImageBm;
        private bool _lockBorderRation;

        private string _soundPath;
        private double _soundSeconds;

        /// <summary>
        /// Not serialized; it only picks the quality that the two picture setters load at.
        /// </summary>
        private bool _isForExport;

        #endregion

        #region Properties

        public EcardCollection EcardObjects
        {
            get { return _ecardObjects; }
            set { _ecardObjects = value; }
        }

        public BackgroundColorTypeEnum BackgroundColorType
        {
            get { return _backgroundColorType; }
            set { _backgroundColorType = value; }
        }

        public SerializableColor SolidColor
        {
            get { return _solidColor; }
            set { _solidColor = value; }
        }

        public SerializableColor RadialGradiantStartColor
        {
            get { return _radialGradiantStartColor; }
            set { _radialGradiantStartColor = value; }
        }

        public SerializableColor RadialGradiantEndColor
        {
            get { return _radialGradiantEndColor; }
            set { _radialGradiantEndColor = value; }
        }

        public SerializableColor LinearGradiantStartColor
        {
            get { return _linearGradiantStartColor; }
            set { _linearGradiantStartColor = value; }
        }

        public SerializableColor LinearGradiantEndColor
        {
            get { return _linearGradiantEndColor; }
            set { _linearGradiantEndColor = value; }
        }

        public int GradiantColorAngle
        {
            get { return _gradiantColorAngle; }
            set { _gradiantColorAngle = value; }
        }

        /// <summary>
        /// Path of the background picture; setting it loads BackgroundImageBm, at full quality for
        /// export.
        /// </summary>
        public string BackgroundImage
        {
            get { return _backgroundImage; }
            set
            {
                // The path is stored even when loading fails; then the bitmap becomes null, as
                // LoadBitmap returns null for an empty path or an unreadable file.
                _backgroundImage = value;
                // With IsForExport true, a path under Files\Regular\ is read from the HiQuality
                // folder instead, downloaded first when no local copy exists there.
                _backgroundImageBm = ImageFileProxy.LoadBitmap(value, IsForExport ? ImageQualityEnum.HiQuality : ImageQualityEnum.Regular);
            }
        }

        /// <summary>
        /// Getter only: the bitmap can be changed only by setting BackgroundImage.
        /// </summary>
        [XmlIgnore]
        public Bitmap BackgroundImageBm
        {
            get { return _backgroundImageBm; }
        }

        public bool LockBackgroundRation
        {
            get { return _lockBackgroundRation; }
            set { _lockBackgroundRation = value; }
        }

        public bool BackgroundFlipHorizontal
        {
            get { return _backgroundFlipHorizontal; }
            set { _backgroundFlipHorizontal = value; }
        }

        public bool BackgroundFlipVertical
        {
            get { return _backgroundFlipVertical; }
            set { _backgroundFlipVertical = value; }
        }

        /// <summary>
        /// Path of the border picture; setting it loads BorderImageBm like BackgroundImage.
        /// </summary>
        public string BorderImage
        {
            get { return _borderImage; }
            set
            {
                _borderImage = value;
                _borderImageBm = ImageFileProxy.LoadBitmap(value, IsForExport ? ImageQualityEnum.HiQuality : ImageQualityEnum.Regular);
            }
        }

        [XmlIgnore]
        public Bitmap BorderImageBm
        {
            get { return _borderImageBm; }
        }

        public bool LockBorderRation
        {
            get { return _lockBorderRation; }
            set { _lockBorderRation = value; }
        }

        public string SoundPath
        {
            get { return _soundPath; }
            set { _soundPath = value; }
        }

        /// <summary>
        /// How long the sheet shows in a movie; 0 means the default length.
        /// </summary>
        public double SoundSeconds
        {
            get { return _soundSeconds; }
            set { _soundSeconds = value; }
        }

        /// <summary>
        /// Changing it does not reload pictures already loaded; BackgroundImage and BorderImage
        /// must be set again to load at the new quality.
        /// </summary>
        [XmlIgnore]
        public bool IsForExport
        {
            get { return _isForExport; }
            set { _isForExport = value; }
        }

        /// <summary>
        /// A sheet with no objects and no pictures.
        /// </summary>
        public bool IsBlank
        {
            // A sheet with only a colour, gradient or sound still counts as blank, since only the
            // collection and the two paths are checked.
            get { return EcardObjects.Count == 0 && String.IsNullOrEmpty(BackgroundImage) && String.IsNullOrEmpty(BorderImage); }
        }

        #endregion
    }
}
