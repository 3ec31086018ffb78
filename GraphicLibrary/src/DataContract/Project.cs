/*
 * Keeps one card project as a process-wide singleton with four sheets, saves and loads it as XML,
 * and renders its sheets to the screen, to thumbnails and to print output. Save, Load and both
 * Create overloads replace or write the shared instance and store an XML snapshot in
 * Context.OriginalSerializedProject. The drawing methods read shared Context state: zoom, scroll,
 * panel and area size, grid flag and the selected object. The export methods work on a clone from
 * GetForExport. While they render, they set Context to zoom 1, no scroll and the output panel
 * size, then put the old values back. Sheets are addressed everywhere by casting a SheetEnum value
 * to an array index.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Common;
using GraphicLibrary;

namespace DataContract
{
    [Serializable]
    public class Project
    {
        /// <summary>
        /// Backing field for the singleton. It stays null until the first read of Instance, or
        /// until Create, Load or SetInstance assigns it.
        /// </summary>
        private static volatile Project instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Reads go through a lock, and the first read creates a blank project. Create() also
        /// records the initial snapshot, so a lazily created project has one as well.
        /// </summary>
        public static Project Instance
        {
            get
            {
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        Create();
                    }
                }
                // The reference is read after the lock is released, so a caller holds whatever
                // project was current at that moment.
                return instance;
            }
        }

        /// <summary>
        /// A public field, so XmlSerializer writes it as an element just as it does the properties
        /// below.
        /// </summary>
        public string Sound;

        private Sheet[] _sheets;
        /// <summary>
        /// The constructor fills four slots. The methods in this class index this array with each
        /// SheetEnum value, so there must be a slot for every value.
        /// </summary>
        public Sheet[] Sheets
        {
            get { return _sheets; }
            set { _sheets = value; }
        }

        private BackgroundFormatEnum _backgroundFormat;
        /// <summary>
        /// This is the key into Global.BackgroundFormatToSize, which gives the virtual canvas size.
        /// It also picks the print layout in SaveToBmp and the panel size in SaveToPages.
        /// </summary>
        public BackgroundFormatEnum BackgroundFormat
        {
            get { return _backgroundFormat; }
            set { _backgroundFormat = value; }
        }

        private string _filePath;
        /// <summary>
        /// Save and Load set this after their file work, so the path reflects the last save or load
        /// target.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        private string _musicPath;
        public string MusicPath
        {
            get { return _musicPath; }
            set { _musicPath = value; }
        }

        private double _musicSeconds;
        public double MusicSeconds
        {
            get { return _musicSeconds; }
            set { _musicSeconds = value; }
        }

        private bool _isInvitationCard;
        /// <summary>
        /// When true, the export methods render only the Front and Inside2 sheets.
        /// </summary>
        public bool IsInvitationCard
        {
            get { return _isInvitationCard; }
            set { _isInvitationCard = value; }
        }

        private bool _isTemplate;
        public bool IsTemplate
        {
            get { return _isTemplate; }
            set { _isTemplate = value; }
        }

        private bool _isForExport;

        /// <summary>
        /// This is not written to XML. So a Clone (a serialize/deserialize round trip) comes back
        /// with it false, and GetForExport must set it again after cloning.
        /// </summary>
        [XmlIgnore]
        public bool IsForExport
        {
            get { return _isForExport; }
            set { _isForExport = value; }
        }



        /// <summary>
        /// A new project has four empty Sheet objects. A deserialized project gets its Sheets from
        /// the XML instead.
        /// </summary>
        private Project()
        {
            Sheets = new Sheet[4];
            Sheets[0] = new Sheet();
            Sheets[1] = new Sheet();
            Sheets[2] = new Sheet();
            Sheets[3] = new Sheet();
        }

        #region Serialize


        /// <summary>
        /// Serializes the current singleton to filePath, creating the folder first. FilePath is
        /// assigned only after the file is written, so the XML holds the value it had before this
        /// call.
        /// </summary>
        public static void Save(string filePath)
        {
            string path = new FileInfo(filePath).DirectoryName;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            using (Stream stream = File.Create(filePath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Project));
                // File.Create truncates any existing file, so the whole file is replaced by this
                // write.
                serializer.Serialize(stream, Instance);
            }
            Instance.FilePath = filePath;
            // The snapshot is taken after FilePath is updated, so it matches the in-memory state
            // after the save rather than the bytes on disk.
            Context.OriginalSerializedProject = Serializer.SaveToString(instance);
        }

        /// <summary>
        /// Replaces the singleton with the project read from filePath. If reading or deserializing
        /// throws, the error is logged and a blank project is used instead, so callers never see an
        /// exception from that step. FilePath is set to the requested path either way.
        /// </summary>
        public static void Load(string filePath)
        {
            try
            {
                using (Stream stream = File.OpenRead(filePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Project));
                    instance = (Project)serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                instance = new Project();
                CLogger.WriteLog(ELogLevel.ERROR, e.ToString());
            }
            // This runs on the blank fallback project as well, so a failed load still remembers
            // which file was asked for.
            instance.FilePath = filePath;
            foreach (Sheet sheet in instance.Sheets)
            {
                foreach (EcardBase item in sheet.EcardObjects)
                {
                    // Each object is re-initialized after deserialization before it is used.
                    item.PostSerializationInit();
                    // XML parsing normalizes line breaks to a bare \n. Turning them back into \r\n
                    // gives multi-line label text Windows-style line breaks again.
                    if (item is EcardLabel)
                        (item as EcardLabel).Text = (item as EcardLabel).Text.Replace("\n", "\r\n");
                }
            }
            // A load adds a logo icon and two credit labels to the fourth sheet, as ordinary
            // objects. Saving therefore writes them into the file, and a file that holds the logo
            // already gets none again.
            string logo = Path.Combine(Config.AppImagesFolder, "wizard_back.png");
            // The check compares the icon's Image string with the full logo path exactly. A file
            // saved when Config.AppImagesFolder pointed elsewhere does not match, and it gets a
            // second logo and second pair of labels.
            if (!instance.Sheets[(int)SheetEnum.Back].EcardObjects.Exists(item => item is EcardIcon && ((EcardIcon)item).Image == logo))
            {
                EcardIcon icon = new EcardIcon(logo);
                icon.Left = 0;
                icon.Top = 0;
                // Scales the icon to a third of its own size. The third argument is passed through
                // as it stands.
                icon.Resize(icon.SizeF.Width / 3, icon.SizeF.Height / 3, -1);
                Instance.Sheets[(int)SheetEnum.Back].EcardObjects.Add(icon);
                EcardLabel label = new EcardLabel();
                label.Text = "www.greetingcards.example";
                label.TextFont = new SerializableFont(new Font("Tahoma", 7, FontStyle.Bold));
                // Coordinates are in the virtual canvas space. DrawFrame centres that space on
                // 0,0, so Top 30 and Left 35 lie just off the canvas centre.
                label.Top = 30;
                label.Left = 35;
                Instance.Sheets[(int)SheetEnum.Back].EcardObjects.Add(label);
                label = new EcardLabel();
                label.Text = "Copyright © 2010, Sample Card Studio. All rights reserved.";
                label.TextFont = new SerializableFont(new Font("Tahoma", 7));
                // This puts the label 15 units above the bottom edge. For example, a canvas 400
                // high gives 400/2 - 15 = 185. Left is not set and keeps its default.
                label.Top = Global.BackgroundFormatToSize[instance.BackgroundFormat].Height/2 - 15;
                Instance.Sheets[(int)SheetEnum.Back].EcardObjects.Add(label);
            }

            // The snapshot is taken after the logo and labels are added, so they count as part of
            // the loaded state.
            Context.OriginalSerializedProject = Serializer.SaveToString(instance);
        }

        /// <summary>
        /// Writes the object to an in-memory XML byte array. It uses the runtime type, while
        /// Deserialize always reads back as Project.
        /// </summary>
        public byte[] Serialize()
        {
            byte[] buffer = null;
            using (Stream stream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(stream, this);
                // The stream must be rewound after writing, or the read that follows starts at the
                // end and copies nothing.
                stream.Position = 0;
                buffer = new byte[stream.Length];
                stream.Read(buffer, 0, (int)stream.Length);
            }
            return buffer;
        }

        /// <summary>
        /// Builds a project from XML bytes without touching the singleton. If parsing fails, it
        /// logs the error and returns a blank four-sheet project, never null. Unlike Load, it does
        /// not rewrite label line breaks or add the logo.
        /// </summary>
        public static Project Deserialize(byte[] buffer)
        {
            Project project = null;
            try
            {
                using (Stream stream = new MemoryStream(buffer))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Project));
                    project = (Project)serializer.Deserialize(stream);
                }
            }
            catch (Exception e)
            {
                project = new Project();
                CLogger.WriteLog(ELogLevel.ERROR, e.ToString());
            }
            // Every object gets the same post-deserialization setup as in Load.
            foreach (Sheet sheet in project.Sheets)
            {
                foreach (EcardBase item in sheet.EcardObjects)
                {
                    item.PostSerializationInit();
                }
            }
            return project;
        }
        #endregion

        #region Create From Template
        /// <summary>
        /// Starts a new blank project in the given canvas format, replaces the singleton and
        /// records the snapshot of that empty state.
        /// </summary>
        public static void Create(BackgroundFormatEnum backgroundFormat)
        {
            instance = new Project();
            Instance.BackgroundFormat = backgroundFormat;

            // The snapshot is taken after the format is set, so the starting state includes the
            // chosen format.
            Context.OriginalSerializedProject = Serializer.SaveToString(instance);
        }
        #endregion

        /// <summary>
        /// Used by the Instance getter for lazy creation. It leaves the default format and records
        /// a snapshot.
        /// </summary>
        private static void Create()
        {
            instance = new Project();

            Context.OriginalSerializedProject = Serializer.SaveToString(instance);
        }

        /// <summary>
        /// Swaps in a project directly. Unlike Load and Create, it leaves
        /// Context.OriginalSerializedProject unchanged.
        /// </summary>
        public static void SetInstance(Project project)
        {
            instance = project;
        }

        /// <summary>
        /// Deep copy by XML round trip. Anything XmlSerializer skips, such as IsForExport, is lost,
        /// and a parse failure yields a blank project as Deserialize does.
        /// </summary>
        public Project Clone()
        {
            return Deserialize(Serialize());
        }
        /// <summary>
        /// Returns an export copy of the current singleton, whatever object this is called on. The
        /// copy and every sheet and icon in it are flagged for export. Image paths are then
        /// assigned to themselves so their setters run again with the flag now set.
        /// </summary>
        public Project GetForExport()
        {
            Project project = Instance.Clone();
            project.IsForExport = true;
            foreach (Sheet sheet in project.Sheets)
            {
                sheet.IsForExport = true;
                // Self-assignment re-runs the BorderImage and BackgroundImage setters after
                // IsForExport is true on the sheet.
                sheet.BorderImage = sheet.BorderImage;
                sheet.BackgroundImage = sheet.BackgroundImage;
                foreach (EcardBase item in sheet.EcardObjects)
                {
                    EcardIcon icon = item as EcardIcon;
                    if (icon == null)
                        continue;
                    icon.IsForExport = true;
                    // The icon's size is captured before Image is re-assigned and restored after,
                    // so the icon keeps its on-card size whatever the Image setter does to SizeF.
                    var size = icon.SizeF;
                    icon.Image = icon.Image;
                    icon.SizeF = size;
                }
            }
            return project;
        }

        #region Scale
        /// <summary>
        /// Draws one sheet at 1:1 scale, including editor overlays when the project is not flagged
        /// for export.
        /// </summary>
        public static void Draw(Project project, Graphics g, int sheetIndex)
        {
            Draw(project, g, sheetIndex, new Size(1, 1));
        }
        /// <summary>
        /// Composes the sheet on an offscreen bitmap sized from Context.PnlMainSize, then copies it
        /// to g at 0,0. Layers go in this order: background, border, objects in list order (later
        /// ones on top), then grid, canvas frame and selection frame. The last three are left out
        /// for export copies.
        /// </summary>
        static void Draw(Project project, Graphics g, int sheetIndex, SizeF koef)
        {
            using (Bitmap bitmap = new Bitmap(Context.PnlMainSize.Width, Context.PnlMainSize.Height))
            using (Graphics _g = Graphics.FromImage(bitmap))
            {
                DrawBackground(project, _g, sheetIndex, koef);
                DrawBorder(project, _g, sheetIndex, koef);
                for (int i = 0; i < project.Sheets[sheetIndex].EcardObjects.Count; i++)
                {
                    // Each object scales itself by koef, which maps virtual units to output
                    // pixels.
                    project.Sheets[sheetIndex].EcardObjects[i].Draw(_g, koef);
                }
                if (Context.ShowGrid && !project.IsForExport)
                    DrawGrid(_g);
                if (!project.IsForExport)
                    DrawFrame(_g);

                //selection
                if (Context.SelectedEcardObject != null && !project.IsForExport)
                    Context.SelectedEcardObject.DrawFrame(_g);

                g.DrawImage(bitmap, 0, 0);
            }
        }

        /// <summary>
        /// Draws a gray rectangle around the canvas, from -size/2 to +size/2 in virtual units,
        /// mapped to screen points. It reads the format from the singleton, not from a project
        /// argument.
        /// </summary>
        public static void DrawFrame(Graphics g)
        {
            // The transform is cleared, so the converted screen coordinates are used as raw
            // pixels.
            g.ResetTransform();
            Pen pen = new Pen(Color.Gray);
            pen.DashStyle = DashStyle.Solid;
            Size size = Global.BackgroundFormatToSize[Instance.BackgroundFormat];
            PointF[] frame = new PointF[]
                {
                    GraphUtils.ConvertVirtualToScreen(new PointF(-size.Width / 2, -size.Height / 2)),
                    GraphUtils.ConvertVirtualToScreen(new PointF(size.Width / 2, -size.Height / 2)),
                    GraphUtils.ConvertVirtualToScreen(new PointF(size.Width / 2, size.Height / 2)),
                    GraphUtils.ConvertVirtualToScreen(new PointF(-size.Width / 2, size.Height / 2))
                };
            g.DrawLine(pen, frame[0], frame[1]);
            g.DrawLine(pen, frame[1], frame[2]);
            g.DrawLine(pen, frame[2], frame[3]);
            g.DrawLine(pen, frame[3], frame[0]);
            pen.Dispose();
        }

        /// <summary>
        /// Draws light lines every 20 virtual units, starting at the canvas's top-left corner. For
        /// a canvas 400 high, 400/20 = 20 horizontal lines are drawn at y = -200 through 180. The
        /// bottom and right edges get no grid line. With integer division, a height of 410 still
        /// gives 20 lines.
        /// </summary>
        static void DrawGrid(Graphics g)
        {
            g.ResetTransform();
            Size size = Global.BackgroundFormatToSize[Instance.BackgroundFormat];
            int originX = -size.Width / 2;
            int originY = -size.Height / 2;
            int step = 20;
            Pen pen = new Pen(Color.LightGray, 1);
            pen.DashStyle = DashStyle.Solid;
            for (int i = 0; i < size.Height / step; i++)
                g.DrawLine(pen, GraphUtils.ConvertVirtualToScreen(new PointF(originX, originY + i * step)), GraphUtils.ConvertVirtualToScreen(new PointF(originX + size.Width, originY + i * step)));
            for (int i = 0; i < size.Width / step; i++)
                g.DrawLine(pen, GraphUtils.ConvertVirtualToScreen(new PointF(originX + i * step, originY)), GraphUtils.ConvertVirtualToScreen(new PointF(originX + i * step, originY + size.Height)));
            pen.Dispose();
        }

        /// <summary>
        /// Draws at 1:1 scale, as used by the thumbnail methods.
        /// </summary>
        static void DrawBackground(Project project, Graphics g, int sheetIndex)
        {
            DrawBackground(project, g, sheetIndex, new Size(1, 1));
        }
        /// <summary>
        /// Fills the canvas rectangle, scaled by koef and centred on the virtual origin, with the
        /// sheet's solid, linear or radial colour, and then draws the optional background image
        /// centred over it.
        /// </summary>
        static void DrawBackground(Project project, Graphics g, int sheetIndex, SizeF koef)
        {
            g.ResetTransform();
            // For example, a 600 x 400 canvas with koef (2, 2) gives a 1200 x 800 fill area.
            SizeF size = new SizeF(Global.BackgroundFormatToSize[project.BackgroundFormat].Width * koef.Width, Global.BackgroundFormatToSize[project.BackgroundFormat].Height * koef.Height);

            Brush brush;
            switch (project.Sheets[sheetIndex].BackgroundColorType)
            {
                // The radial brush follows the four corners of the fill rectangle. The corners are
                // truncated to whole pixels, so its edges can be up to a pixel short of the fill
                // rectangle.
                case BackgroundColorTypeEnum.RadialGradient:
                    Point[] points;
                    RectangleF recP = new RectangleF(GraphUtils.ConvertVirtualToScreen(new PointF(-size.Width / 2, -size.Height / 2)), GraphUtils.Zoom(size));
                    points = new Point[]
                    {
                        new Point((int)recP.X, (int)recP.Y),
                        new Point((int)recP.X + (int)recP.Width, (int)recP.Y),
                        new Point((int)recP.X + (int)recP.Width, (int)recP.Y + (int)recP.Height),
                        new Point((int)recP.X, (int)recP.Y + (int)recP.Height)
                    };
                    brush = new PathGradientBrush(points);
                    // With InterpolationColors, position 0 lies on the outer path and position 1
                    // at the centre point. So the start colour sits at the edges and the end
                    // colour in the middle.
                    Color[] colors = new Color[]
                    {
                        project.Sheets[sheetIndex].RadialGradiantStartColor.Color,
                        project.Sheets[sheetIndex].RadialGradiantEndColor.Color
                    };
                    float[] pos = new float[] { 0, 1 };
                    ColorBlend cb = new ColorBlend();
                    cb.Positions = pos;
                    cb.Colors = colors;
                    (brush as PathGradientBrush).InterpolationColors = cb;
                    (brush as PathGradientBrush).SurroundColors = colors;
                    (brush as PathGradientBrush).CenterPoint = new PointF((int)recP.X + (int)recP.Width / 2, (int)recP.Y + (int)recP.Height / 2);
                    break;
                case BackgroundColorTypeEnum.LinearGradient:
                    // The gradient spans the fill rectangle at GradiantColorAngle, which GDI+
                    // takes in degrees clockwise from the x axis.
                    brush = new LinearGradientBrush(
                        new RectangleF(GraphUtils.ConvertVirtualToScreen(new PointF(-size.Width / 2, -size.Height / 2)), GraphUtils.Zoom(size)),
                        project.Sheets[sheetIndex].LinearGradiantStartColor.Color,
                        project.Sheets[sheetIndex].LinearGradiantEndColor.Color,
                        project.Sheets[sheetIndex].GradiantColorAngle
                        );
                    break;
                // Any colour type not listed above is painted as a solid colour.
                case BackgroundColorTypeEnum.Solid:
                default:
                    brush = new SolidBrush(project.Sheets[sheetIndex].SolidColor.Color);
                    break;
            }
            g.FillRectangle(brush, new RectangleF(GraphUtils.ConvertVirtualToScreen(new PointF(-size.Width / 2, -size.Height / 2)), GraphUtils.Zoom(size)));
            brush.Dispose();

            // The image step is skipped when the sheet has no loaded background bitmap.
            if (project.Sheets[sheetIndex].BackgroundImageBm != null)
            {
                Bitmap im = project.Sheets[sheetIndex].BackgroundImageBm;
                // The flips are applied to a copy so the sheet's cached bitmap is never changed.
                // The copy is disposed in the finally block. It is a clone: libgdiplus (Mono)
                // does not flip a copy drawn through new Bitmap(im).
                Bitmap bitmap = (Bitmap)im.Clone();
                try
                {
                    // When the sheet's lock flag is set, the size comes from
                    // SizeHelper.GetFittedSize for the canvas and bitmap sizes. Otherwise the
                    // image is stretched over the whole canvas.
                    SizeF imageSize = project.Sheets[sheetIndex].LockBackgroundRation ?
                        Common.SizeHelper.GetFittedSize((int)size.Width, (int)size.Height, bitmap.Width, bitmap.Height) : size;

                    if (project.Sheets[sheetIndex].BackgroundFlipHorizontal)
                        bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
                    if (project.Sheets[sheetIndex].BackgroundFlipVertical)
                        bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    // The target rectangle is centred on the virtual origin. The whole source
                    // bitmap is taken using the uncloned bitmap's size, which is also the clone's
                    // size, because neither flip swaps width and height.
                    g.DrawImage(bitmap, new Rectangle(GraphUtils.ConvertVirtualToScreen(new Point(
                            -(int)imageSize.Width / 2, -(int)imageSize.Height / 2)), GraphUtils.Zoom(new Size((int)imageSize.Width, (int)imageSize.Height))),
                        0, 0, im.Width, im.Height, GraphicsUnit.Pixel);
                }
                finally
                {
                    // Disposal lives in finally, so the clone is freed even if drawing throws.
                    if (bitmap != null)
                        bitmap.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws at 1:1 scale, as used by the thumbnail methods.
        /// </summary>
        public static void DrawBorder(Project project, Graphics g, int sheetIndex)
        {
            DrawBorder(project, g, sheetIndex, new Size(1, 1));
        }
        /// <summary>
        /// Draws the sheet's border bitmap centred on the canvas, either fitted through
        /// SizeHelper.GetFittedSize or stretched over the whole koef-scaled canvas. When there is
        /// no border bitmap, nothing is drawn.
        /// </summary>
        public static void DrawBorder(Project project, Graphics g, int sheetIndex, SizeF koef)
        {
            g.ResetTransform();
            if (project.Sheets[sheetIndex].BorderImageBm == null)
                return;
            Bitmap m = project.Sheets[sheetIndex].BorderImageBm;
            // Scaled sizes are truncated to int. For example, 600 x 2.5 gives 1500, and 601 x 0.5
            // gives 300.
            Size backgroundSize = new Size((int)(Global.BackgroundFormatToSize[project.BackgroundFormat].Width * koef.Width), (int)(Global.BackgroundFormatToSize[project.BackgroundFormat].Height * koef.Height));
            SizeF imageSize = project.Sheets[sheetIndex].LockBorderRation ?
                Common.SizeHelper.GetFittedSize(backgroundSize.Width, backgroundSize.Height, m.Width, m.Height)
                : backgroundSize;
            Size imageSizeInt = new Size((int)imageSize.Width, (int)imageSize.Height);
            g.DrawImage(m, new Rectangle(
                                GraphUtils.ConvertVirtualToScreen(new Point(-imageSizeInt.Width / 2, -imageSizeInt.Height / 2)),
                                GraphUtils.Zoom(imageSizeInt)),
                            0, 0, m.Width, m.Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Renders one sheet with no editor overlays onto an AreaSize bitmap, crops the
        /// canvas-sized rectangle centred in it, and shrinks that to fit inside width x height. The
        /// caller owns the returned image; the intermediate bitmaps are disposed here.
        /// </summary>
        public static Image DrawThumbnail(Project project, int sheetIndex, int width, int height)
        {
            Image image;
            using (Bitmap bitmap = new Bitmap(Context.AreaSize.Width, Context.AreaSize.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                DrawBackground(project, g, sheetIndex);
                DrawBorder(project, g, sheetIndex);
                for (int i = 0; i < project.Sheets[sheetIndex].EcardObjects.Count; i++)
                {
                    project.Sheets[sheetIndex].EcardObjects[i].Draw(g);
                }

                Size bf = Global.BackgroundFormatToSize[project.BackgroundFormat];
                #region crop and save
                using (Bitmap bitmapNew = new Bitmap(bf.Width, bf.Height))
                using (Graphics gnew = Graphics.FromImage(bitmapNew))
                {
                    // The destination offset centres the crop. For example, an area of 1000 x 800
                    // and a canvas of 600 x 400 give an offset of (-200, -200), so pixel (200,
                    // 200) of the area bitmap lands at (0, 0).
                    gnew.DrawImage(bitmap, new Rectangle(
                            new Point(-Context.AreaSize.Width / 2 + bf.Width / 2, -Context.AreaSize.Height / 2 + bf.Height / 2),
                            new Size(bitmap.Width, bitmap.Height)),
                        new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
                    #region thumbnail
                    // The larger ratio makes both sides fit. For example, a 600 x 400 canvas in a
                    // 150 x 150 box gives max(4, 2.67) = 4, so the thumbnail is 150 x 100.
                    float ratio = Math.Max((float)bf.Width / width, (float)bf.Height / height);
                    // GetThumbnailImage returns a new image, so it stays valid after bitmapNew is
                    // disposed at the end of the using block.
                    image = bitmapNew.GetThumbnailImage((int)(bf.Width / ratio), (int)(bf.Height / ratio), null, IntPtr.Zero);
                    #endregion
                }
                #endregion
            }
            return image;
        }

        /// <summary>
        /// Uses the same crop-and-shrink steps as DrawThumbnail, always for the Front sheet, and
        /// writes the result to filename. A name ending in jpg is saved at quality 90.
        /// </summary>
        public static void SaveThumbnail(Project project, int width, int height, string filename)
        {
            using (Bitmap bitmap = new Bitmap(Context.AreaSize.Width, Context.AreaSize.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                DrawBackground(project, g, (int)SheetEnum.Front);
                DrawBorder(project, g, (int)SheetEnum.Front);
                for (int i = 0; i < project.Sheets[(int)SheetEnum.Front].EcardObjects.Count; i++)
                {
                    project.Sheets[(int)SheetEnum.Front].EcardObjects[i].Draw(g);
                }

                Size bf = Global.BackgroundFormatToSize[project.BackgroundFormat];
                #region crop and save
                using (Bitmap bitmapNew = new Bitmap(bf.Width, bf.Height))
                using (Graphics gnew = Graphics.FromImage(bitmapNew))
                {
                    gnew.DrawImage(bitmap, new Rectangle(
                            new Point(-Context.AreaSize.Width / 2 + bf.Width / 2, -Context.AreaSize.Height / 2 + bf.Height / 2),
                            new Size(bitmap.Width, bitmap.Height)),
                        new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
                    #region thumbnail
                    float ratio = Math.Max((float)bf.Width / width, (float)bf.Height / height);
                    using (Image image = bitmapNew.GetThumbnailImage((int)(bf.Width / ratio), (int)(bf.Height / ratio), null, IntPtr.Zero))
                    {
                        SaveImage(image, filename);
                    }
                    #endregion
                }
                #endregion
            }
        }

        /// <summary>
        /// Writes the watermark text three times in translucent gray: at the top-right corner, at
        /// the centre and at the bottom-left corner of the koef-scaled canvas. The font size
        /// follows Context.Zoom and the mean of the two koef factors, so the text scales with the
        /// output.
        /// </summary>
        public static void DrawWatermark(Project project, Graphics g, SizeF koef)
        {
            g.ResetTransform();
            Size bSize = new Size((int)(Global.BackgroundFormatToSize[project.BackgroundFormat].Width * koef.Width), (int)(Global.BackgroundFormatToSize[project.BackgroundFormat].Height * koef.Height));
            using (Font font = new Font("Tahoma", 18 * Context.Zoom * ((koef.Width + koef.Height) / 2)))
            using (Brush brush = new SolidBrush(Color.FromArgb(150, 55, 55, 55)))
            {
                // The text is measured with the same font it is drawn with, so each copy can be
                // offset by its own width and height to sit inside the corners.
                Size tSize = new Size((int)g.MeasureString("Trial Version", font).Width, (int)g.MeasureString("Trial Version", font).Height);
                g.DrawString("Trial Version", font, brush, (PointF)GraphUtils.ConvertVirtualToScreen(new Point(bSize.Width / 2 - tSize.Width, -bSize.Height / 2)));
                g.DrawString("Trial Version", font, brush, (PointF)GraphUtils.ConvertVirtualToScreen(new Point(-tSize.Width / 2, -tSize.Height / 2)));
                g.DrawString("Trial Version", font, brush, (PointF)GraphUtils.ConvertVirtualToScreen(new Point(-bSize.Width / 2, bSize.Height / 2 - tSize.Height)));
            }
        }

        /// <summary>
        /// Draws at 1:1 scale.
        /// </summary>
        private static void DrawCopyright(Project project, Graphics g, int sheetIndex)
        {
            DrawCopyright(project, g, sheetIndex, new Size(1, 1));
        }
        /// <summary>
        /// Draws the logo resource at a third of its size, centred a little above the origin, and
        /// then the two credit labels. The labels are temporary objects drawn straight to g and are
        /// not added to any sheet, unlike the ones Load adds.
        /// </summary>
        public static void DrawCopyright(Project project, Graphics g, int sheetIndex, SizeF koef)
        {
            g.ResetTransform();
            Bitmap bm = Resources.wizard_back;
            Size bf = new Size((int)(Global.BackgroundFormatToSize[project.BackgroundFormat].Width * koef.Width), (int)(Global.BackgroundFormatToSize[project.BackgroundFormat].Height * koef.Height));
            // For example, a bitmap 300 wide with koef 2 gives 300 x 2 / 3 = 200 pixels.
            int width = (int)((bm.Width * koef.Width) / 3f);
            int height = (int)((bm.Height * koef.Height) / 3f);

            g.DrawImage(bm, new Rectangle(
                            GraphUtils.ConvertVirtualToScreen(new Point(-width / 2, -height / 2 - (int)(20 * koef.Width))),
                            GraphUtils.Zoom(new Size(width, height))),
                        0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel);
            EcardLabel label = new EcardLabel();
            label.Text = "www.greetingcards.example";
            label.TextFont = new SerializableFont(new Font("Tahoma", 7, FontStyle.Bold));
            label.Top = 25;
            label.Draw(g, koef);

            label = new EcardLabel();
            label.Text = "Copyright © 2010, Sample Card Studio. All rights reserved.";
            label.TextFont = new SerializableFont(new Font("Tahoma", 7));
            // This Top is in unscaled virtual units, and label.Draw applies koef. For example, a
            // canvas 400 high gives 185.
            label.Top = Global.BackgroundFormatToSize[project.BackgroundFormat].Height / 2 - 15;
            label.Draw(g, koef);
        }
        #endregion

        #region Effective  speed.method
        /// <summary>
        /// Lays out the rendered sheets on printer pages. Sizes are in inches, and pixels are dpi
        /// times inches. Each sheet is rendered at panel size, given margins, optionally turned,
        /// and pasted into a half or quadrant of its page. Pages are returned as bitmaps owned by
        /// the caller and, when filename is set, saved too.
        /// </summary>
        public static Image[] SaveToBmp(int dpiX, int dpiY, string filename, System.Drawing.Imaging.ImageFormat imageFormat, SizeF paperSize, float borderWidthInch, float borderHeightInch)
        {
            float width, height;

            #region rotation, pos

            RotateFlipType?[] rotate = new RotateFlipType?[4];
            Size[] pos = new Size[4];
            int[] index = new int[4];
            // Each layout table sets three things per sheet: `rotate` (turn the rendered panel
            // before placing it, null means no turn), `pos` (which half or quadrant of the page it
            // goes in) and `index` (which output page). An invitation fills in only Front and
            // Inside2, and the loop below skips the other two sheets.
            if (Instance.IsInvitationCard)
            {
                switch (Instance.BackgroundFormat)
                {
                    case BackgroundFormatEnum.HalfFoldTall:
                        // A tall half fold renders each panel (paper height / 2) x paper width and
                        // turns it 90 or 270 degrees to fill half the page. For example, 8.5 x 11
                        // paper gives a 5.5 x 8.5 inch panel that becomes 8.5 x 5.5 after turning.
                        width = paperSize.Height / 2.0f;
                        height = paperSize.Width;

                        rotate[(int)SheetEnum.Front] = RotateFlipType.Rotate270FlipNone;
                        rotate[(int)SheetEnum.Inside2] = RotateFlipType.Rotate90FlipNone;

                        // Both invitation panels go in the lower half, Front on page 0 and Inside2
                        // on page 1.
                        pos[(int)SheetEnum.Front] = new Size(0, 1);
                        pos[(int)SheetEnum.Inside2] = new Size(0, 1);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside2] = 1;
                        break;
                    case BackgroundFormatEnum.HalfFoldWide:
                        width = paperSize.Width;
                        height = paperSize.Height / 2.0f;

                        rotate[(int)SheetEnum.Front] = null;
                        rotate[(int)SheetEnum.Inside2] = null;

                        pos[(int)SheetEnum.Front] = new Size(0, 1);
                        pos[(int)SheetEnum.Inside2] = new Size(0, 1);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside2] = 1;
                        break;
                    // A tall quarter fold keeps panels upright. Front goes in the top-left
                    // quadrant of page 0, Inside2 in the top-right quadrant of page 1.
                    case BackgroundFormatEnum.QuarterFoldTall:
                        width = paperSize.Width / 2.0f;
                        height = paperSize.Height / 2.0f;

                        rotate[(int)SheetEnum.Front] = null;
                        rotate[(int)SheetEnum.Inside2] = null;

                        pos[(int)SheetEnum.Front] = new Size(0, 0);
                        pos[(int)SheetEnum.Inside2] = new Size(1, 0);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside2] = 1;
                        break;
                    case BackgroundFormatEnum.QuarterFoldWide:
                        width = paperSize.Height / 2.0f;
                        height = paperSize.Width / 2.0f;

                        rotate[(int)SheetEnum.Front] = RotateFlipType.Rotate270FlipNone;
                        rotate[(int)SheetEnum.Inside2] = RotateFlipType.Rotate90FlipNone;

                        pos[(int)SheetEnum.Front] = new Size(0, 0);
                        pos[(int)SheetEnum.Inside2] = new Size(1, 0);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside2] = 1;
                        break;
                    default:
                        // A format outside the four handled here stops the export with an
                        // exception before any bitmap is made.
                        throw new Exception("DeveloperException: incorrect BackgroundFormatEnum in ProjectManager.ConvertToBmp()");
                }
            }
            else
            {
                switch (Instance.BackgroundFormat)
                {
                    // In a full card half fold, page 0 holds Front and Back and page 1 holds
                    // Inside1 and Inside2. Front and Inside1 go in the top half, the other two in
                    // the bottom half.
                    case BackgroundFormatEnum.HalfFoldTall:
                        width = paperSize.Height / 2.0f;
                        height = paperSize.Width;

                        rotate[(int)SheetEnum.Front] = RotateFlipType.Rotate270FlipNone;
                        rotate[(int)SheetEnum.Inside1] = RotateFlipType.Rotate90FlipNone;
                        rotate[(int)SheetEnum.Inside2] = RotateFlipType.Rotate90FlipNone;
                        rotate[(int)SheetEnum.Back] = RotateFlipType.Rotate270FlipNone;

                        pos[(int)SheetEnum.Front] = new Size(0, 0);
                        pos[(int)SheetEnum.Inside1] = new Size(0, 0);
                        pos[(int)SheetEnum.Inside2] = new Size(0, 1);
                        pos[(int)SheetEnum.Back] = new Size(0, 1);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside1] = 1;
                        index[(int)SheetEnum.Inside2] = 1;
                        index[(int)SheetEnum.Back] = 0;
                        break;
                    // In a wide half fold, only Front stays unturned. The other three panels are
                    // turned 180 degrees.
                    case BackgroundFormatEnum.HalfFoldWide:
                        width = paperSize.Width;
                        height = paperSize.Height / 2.0f;

                        rotate[(int)SheetEnum.Front] = null;
                        rotate[(int)SheetEnum.Inside1] = RotateFlipType.Rotate180FlipNone;
                        rotate[(int)SheetEnum.Inside2] = RotateFlipType.Rotate180FlipNone;
                        rotate[(int)SheetEnum.Back] = RotateFlipType.Rotate180FlipNone;

                        pos[(int)SheetEnum.Front] = new Size(0, 1);
                        pos[(int)SheetEnum.Inside1] = new Size(0, 1);
                        pos[(int)SheetEnum.Inside2] = new Size(0, 0);
                        pos[(int)SheetEnum.Back] = new Size(0, 0);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside1] = 1;
                        index[(int)SheetEnum.Inside2] = 1;
                        index[(int)SheetEnum.Back] = 0;
                        break;
                    // In a quarter fold, all four panels share page 0, one per quadrant. pos is
                    // counted in half-page steps, so (1, 1) is the bottom-right quadrant.
                    case BackgroundFormatEnum.QuarterFoldTall:
                        width = paperSize.Width / 2.0f;
                        height = paperSize.Height / 2.0f;

                        rotate[(int)SheetEnum.Front] = null;
                        rotate[(int)SheetEnum.Inside1] = RotateFlipType.Rotate180FlipNone;
                        rotate[(int)SheetEnum.Inside2] = RotateFlipType.Rotate180FlipNone;
                        rotate[(int)SheetEnum.Back] = null;

                        pos[(int)SheetEnum.Front] = new Size(1, 1);
                        pos[(int)SheetEnum.Inside1] = new Size(1, 0);
                        pos[(int)SheetEnum.Inside2] = new Size(0, 0);
                        pos[(int)SheetEnum.Back] = new Size(0, 1);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside1] = 0;
                        index[(int)SheetEnum.Inside2] = 0;
                        index[(int)SheetEnum.Back] = 0;
                        break;
                    case BackgroundFormatEnum.QuarterFoldWide:
                        width = paperSize.Height / 2.0f;
                        height = paperSize.Width / 2.0f;

                        rotate[(int)SheetEnum.Front] = RotateFlipType.Rotate90FlipNone;
                        rotate[(int)SheetEnum.Inside1] = RotateFlipType.Rotate270FlipNone;
                        rotate[(int)SheetEnum.Inside2] = RotateFlipType.Rotate270FlipNone;
                        rotate[(int)SheetEnum.Back] = RotateFlipType.Rotate270FlipNone;

                        pos[(int)SheetEnum.Front] = new Size(0, 1);
                        pos[(int)SheetEnum.Inside1] = new Size(0, 0);
                        pos[(int)SheetEnum.Inside2] = new Size(1, 0);
                        pos[(int)SheetEnum.Back] = new Size(1, 1);

                        index[(int)SheetEnum.Front] = 0;
                        index[(int)SheetEnum.Inside1] = 0;
                        index[(int)SheetEnum.Inside2] = 0;
                        index[(int)SheetEnum.Back] = 0;
                        break;
                    default:
                        throw new Exception("DeveloperException: incorrect BackgroundFormatEnum in ProjectManager.ConvertToBmp()");
                }
            }

            #endregion
            // For example, 300 dpi and a 8.5 x 5.5 inch panel give 2550 x 1650 pixels.
            int iWidth = (int)(dpiX * width);
            int iHeight = (int)(dpiY * height);
            // Maps virtual canvas units to panel pixels. For example, a 600 x 400 canvas and a
            // 2550 x 1650 panel give koef 4.25 x 4.125.
            SizeF koef = new SizeF((float)iWidth / Global.BackgroundFormatToSize[Instance.BackgroundFormat].Width, (float)iHeight / Global.BackgroundFormatToSize[Instance.BackgroundFormat].Height);
            Project project = Instance.GetForExport();

            // Half folds and invitations need two pages. A quarter fold fits all four panels on
            // one page.
            Bitmap[] ret = new Bitmap[(Instance.BackgroundFormat == BackgroundFormatEnum.HalfFoldTall || Instance.BackgroundFormat == BackgroundFormatEnum.HalfFoldWide || Instance.IsInvitationCard) ? 2 : 1];

            for (int j = 0; j < ret.Length; j++)
            {
                // Each page is the full paper size in pixels and is painted white first, so any
                // areas left uncovered print blank.
                ret[j] = new Bitmap((int)(dpiX * paperSize.Width), (int)(dpiY * paperSize.Height));
                using (Graphics g = Graphics.FromImage(ret[j]))
                {
                    g.FillRectangle(Brushes.White, 0, 0, ret[j].Width, ret[j].Height);
                }
            }
            // Draw sizes its offscreen bitmap from Context.PnlMainSize and other drawing code
            // reads Context.Zoom. So these are set to the panel size, zoom 1 and no scroll for
            // export, and restored after the loop.
            float oldZoom = Context.Zoom;
            int oldScrollX = Context.ScrollX;
            int oldScrollY = Context.ScrollY;
            Size oldArea = Context.PnlMainSize;
            Context.Zoom = 1;
            Context.ScrollX = 0;
            Context.ScrollY = 0;
            Context.PnlMainSize = new Size(iWidth, iHeight);
            foreach (int sheetIndex in Enum.GetValues(typeof(SheetEnum)))
            {
                // Invitations have no Inside1 or Back, so those sheets are skipped. Their layout
                // slots are never filled.
                if (Instance.IsInvitationCard && (sheetIndex == (int)SheetEnum.Inside1 || sheetIndex == (int)SheetEnum.Back))
                    continue;

                using (Image sheetBitmap = new Bitmap(iWidth, iHeight))
                {
                    using (Graphics g = Graphics.FromImage(sheetBitmap))
                    {
                        Draw(project, g, sheetIndex, koef);
                    }
                    using (Image bm = new Bitmap(iWidth, iHeight))
                    {
                        using (Graphics g = Graphics.FromImage(bm))
                        {
                            // Margins shrink the panel image inside its own bitmap. For example, a
                            // 0.25 inch margin at 300 dpi gives a 75 pixel offset and a drawn
                            // width of iWidth - 150.
                            g.DrawImage(sheetBitmap, (int)(borderWidthInch * dpiX), (int)(borderHeightInch * dpiY), (iWidth - (int)(2 * borderWidthInch * dpiX)), (iHeight - (int)(2 * borderHeightInch * dpiY)));
                        }

                        // The turn happens after the margins are applied, so the margins turn with
                        // the panel.
                        if (rotate[sheetIndex].HasValue)
                            bm.RotateFlip(rotate[sheetIndex].Value);

                        using (Graphics gr = Graphics.FromImage(ret[index[sheetIndex]]))
                        {
                            // pos counts in half pages. For example, pos (0, 1) on 11 inch paper
                            // at 300 dpi places the panel at y = 1 x 300 x 11 / 2 = 1650.
                            gr.DrawImage(bm, (int)(((float)pos[sheetIndex].Width) * dpiX * paperSize.Width / 2), (int)(((float)pos[sheetIndex].Height) * dpiY * paperSize.Height / 2));
                        }
                    }
                }
            }
            Context.Zoom = oldZoom;
            Context.ScrollX = oldScrollX;
            Context.ScrollY = oldScrollY;
            Context.PnlMainSize = oldArea;
            for (int j = 0; j < ret.Length; j++)
            {
                // Setting the resolution stamps the dpi into the bitmap, so saved files and
                // callers see the intended print size.
                ret[j].SetResolution(dpiX, dpiY);
                if (!String.IsNullOrEmpty(filename))
                {
                    try
                    {
                        // filename is a format string. With two pages, card{0}.png becomes
                        // card0.png and card1.png; with one page, {0} is empty. Save errors are
                        // logged, not thrown, and the bitmaps are still returned.
                        ret[j].Save(string.Format(filename, ret.Length > 1 ? j.ToString() : ""), imageFormat);
                    }
                    catch (Exception e)
                    {
                        CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", string.Format(filename, ret.Length > 1 ? j.ToString() : ""), e.ToString()));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes each rendered sheet to its own file, with panel sizes and margins computed as in
        /// SaveToBmp but with no turning or page layout. The bitmaps are disposed after saving, so
        /// nothing is returned.
        /// </summary>
        public static void SaveToPages(int dpiX, int dpiY, string filename, int imageQuality, SizeF paperSize, float borderWidthInch, float borderHeightInch)
        {
            float width, height;
            switch (Instance.BackgroundFormat)
            {
                case BackgroundFormatEnum.HalfFoldTall:
                    width = paperSize.Height / 2.0f;
                    height = paperSize.Width;
                    break;
                case BackgroundFormatEnum.HalfFoldWide:
                    width = paperSize.Width;
                    height = paperSize.Height / 2.0f;
                    break;
                case BackgroundFormatEnum.QuarterFoldTall:
                    width = paperSize.Width / 2.0f;
                    height = paperSize.Height / 2.0f;
                    break;
                case BackgroundFormatEnum.QuarterFoldWide:
                    width = paperSize.Height / 2.0f;
                    height = paperSize.Width / 2.0f;
                    break;
                default:
                    throw new Exception("DeveloperException: incorrect BackgroundFormatEnum in ProjectManager.ConvertToBmp()");
            }
            int iWidth = (int)(dpiX * width);
            int iHeight = (int)(dpiY * height);
            SizeF koef = new SizeF((float)iWidth / Global.BackgroundFormatToSize[Instance.BackgroundFormat].Width, (float)iHeight / Global.BackgroundFormatToSize[Instance.BackgroundFormat].Height);
            Project project = Instance.GetForExport();

            #region rotation, pos

            // These are parallel lists: retindex[j] records which sheet produced ret[j], for
            // naming the files.
            List<Bitmap> ret = new List<Bitmap>();
            List<SheetEnum> retindex = new List<SheetEnum>();

            #endregion
            float oldZoom = Context.Zoom;
            int oldScrollX = Context.ScrollX;
            int oldScrollY = Context.ScrollY;
            Size oldArea = Context.PnlMainSize;
            Context.Zoom = 1;
            Context.ScrollX = 0;
            Context.ScrollY = 0;
            Context.PnlMainSize = new Size(iWidth, iHeight);
            foreach (int sheetIndex in Enum.GetValues(typeof(SheetEnum)))
            {
                // Invitations have no Inside1 or Back, so only two files are produced for them.
                if (Instance.IsInvitationCard && (sheetIndex == (int)SheetEnum.Inside1 || sheetIndex == (int)SheetEnum.Back))
                    continue;

                using (Image sheetBitmap = new Bitmap(iWidth, iHeight))
                {
                    using (Graphics g = Graphics.FromImage(sheetBitmap))
                    {
                        Draw(project, g, sheetIndex, koef);
                    }
                    {
                        // The bitmap is added to the list before it is drawn on, and is disposed
                        // in the save loop below.
                        Bitmap bm = new Bitmap(iWidth, iHeight);
                        ret.Add(bm);
                        retindex.Add((SheetEnum)sheetIndex);
                        using (Graphics g = Graphics.FromImage(bm))
                        {
                            g.DrawImage(sheetBitmap, (int)(borderWidthInch * dpiX), (int)(borderHeightInch * dpiY), (iWidth - (int)(2 * borderWidthInch * dpiX)), (iHeight - (int)(2 * borderHeightInch * dpiY)));
                        }
                    }
                }
            }
            Context.Zoom = oldZoom;
            Context.ScrollX = oldScrollX;
            Context.ScrollY = oldScrollY;
            Context.PnlMainSize = oldArea;
            for (int j = 0; j < ret.Count; j++)
            {
                ret[j].SetResolution(dpiX, dpiY);
                if (!String.IsNullOrEmpty(filename))
                {
                    try
                    {
                        // The {0} placeholder gets the SheetEnum value rather than the list
                        // position. So an invitation's two files carry the Front and Inside2
                        // numbers, not 0 and 1.
                        SaveImage(ret[j], 
                            string.Format(filename, ret.Count > 1 ? ((int)retindex[j]).ToString() : ""),
                            imageQuality);
                    }
                    catch (Exception e)
                    {
                        CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", string.Format(filename, ret.Count > 1 ? ((int)retindex[j]).ToString() : ""), e.ToString()));
                    }
                }
                // Each bitmap is disposed right after its save attempt, whether or not the save
                // failed.
                ret[j].Dispose();
            }
        }

        public static void SaveToPdf(int dpiX, int dpiY, string filename, SizeF paperSize, float borderWidthInch, float borderHeightInch)
        {
            // A null filename makes SaveToBmp only return the bitmaps. Each bitmap is drawn over
            // the whole page of paperSize.
            Image[] image = SaveToBmp(dpiX, dpiY, null, null, paperSize, borderWidthInch, borderHeightInch);

            // One PDF page is added per page bitmap from SaveToBmp, and each page is sized to
            // paperSize in inches.
            PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();

            for (int i = 0; i < image.Length; i++)
            {
                PdfSharp.Pdf.PdfPage page = doc.AddPage();
                page.Width = new PdfSharp.Drawing.XUnit(paperSize.Width, PdfSharp.Drawing.XGraphicsUnit.Inch);
                page.Height = new PdfSharp.Drawing.XUnit(paperSize.Height, PdfSharp.Drawing.XGraphicsUnit.Inch);
                PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
                // The page goes over as a PNG stream. PNG may not carry the bitmap's resolution,
                // so the page size is given.
                MemoryStream png = new MemoryStream();
                image[i].Save(png, ImageFormat.Png);
                png.Position = 0;
                PdfSharp.Drawing.XImage xImage = PdfSharp.Drawing.XImage.FromStream(png);
                // The image is stretched to the page's full width and height in points.
                gfx.DrawImage(xImage, 0, 0, page.Width.Point, page.Height.Point);
                gfx.Dispose();
                xImage.Dispose();
                png.Dispose();
                // SaveToBmp hands ownership of its bitmaps to this method, so each one is disposed
                // once it has been copied into the PDF.
                image[i].Dispose();
            }
            try
            {
                // A failure to write the PDF is logged and not rethrown.
                doc.Save(filename);
            }
            catch (Exception e)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", filename, e.ToString()));
            }
            doc.Dispose();
        }
        #endregion

        /// <summary>
        /// Adds up the high-quality download sizes of every sheet's background and border image and
        /// of every icon image. Empty paths are skipped. It walks the same images DownloadHiQuality
        /// fetches.
        /// </summary>
        public static long GetDownloadSize(Project project)
        {
            long ret = 0;
            foreach (int sheetIndex in Enum.GetValues(typeof(SheetEnum)))
            {
                if (!String.IsNullOrEmpty(project.Sheets[sheetIndex].BackgroundImage))
                    ret += Common.ImageFileProxy.GetDownloadFileSize(project.Sheets[sheetIndex].BackgroundImage, ImageQualityEnum.HiQuality);
                if (!String.IsNullOrEmpty(project.Sheets[sheetIndex].BorderImage))
                    ret += Common.ImageFileProxy.GetDownloadFileSize(project.Sheets[sheetIndex].BorderImage, ImageQualityEnum.HiQuality);
                foreach (var item in project.Sheets[sheetIndex].EcardObjects)
                {
                    if (item is EcardIcon)
                    {
                        EcardIcon icon = item as EcardIcon;
                        if (!String.IsNullOrEmpty(icon.Image))
                        {
                            ret += Common.ImageFileProxy.GetDownloadFileSize(icon.Image, ImageQualityEnum.HiQuality);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Asks ImageFileProxy to load the high-quality version of every background, border and
        /// icon image on all sheets. Empty paths are skipped.
        /// </summary>
        public static void DownloadHiQuality(Project project)
        {
            foreach (int sheetIndex in Enum.GetValues(typeof(SheetEnum)))
            {
                if (!String.IsNullOrEmpty(project.Sheets[sheetIndex].BackgroundImage))
                    Common.ImageFileProxy.LoadBestQuality(project.Sheets[sheetIndex].BackgroundImage, ImageQualityEnum.HiQuality);
                if (!String.IsNullOrEmpty(project.Sheets[sheetIndex].BorderImage))
                    Common.ImageFileProxy.LoadBestQuality(project.Sheets[sheetIndex].BorderImage, ImageQualityEnum.HiQuality);
                foreach (var item in project.Sheets[sheetIndex].EcardObjects)
                {
                    if (item is EcardIcon)
                    {
                        EcardIcon icon = item as EcardIcon;
                        if (!String.IsNullOrEmpty(icon.Image))
                        {
                            Common.ImageFileProxy.LoadBestQuality(icon.Image, ImageQualityEnum.HiQuality);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the target folder if needed, then saves. The JPEG branch is chosen by a
        /// lower-cased name ending in jpg; a name ending in jpeg takes the other branch. Errors
        /// from the JPEG branch reach the caller, while other save errors are logged here.
        /// </summary>
        static void SaveImage(Image image, string newPath, int quality)
        {
            string path = new FileInfo(newPath).DirectoryName;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            if (newPath.ToLower().EndsWith("jpg"))
                ImageCodecHelper.SaveJpeg(image, newPath, quality);
            else
            {
                try
                {
                    // Image.Save(path) chooses the encoder from the image's own format, not from
                    // the file extension. A bitmap with no format of its own is written as PNG.
                    image.Save(newPath);
                }
                catch (Exception e)
                {
                    CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", newPath, e.ToString()));
                }
            }
        }
        /// <summary>
        /// Same as the overload above, with JPEG quality fixed at 90.
        /// </summary>
        static void SaveImage(Image image, string newPath)
        {
            string path = new FileInfo(newPath).DirectoryName;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            if (newPath.ToLower().EndsWith("jpg"))
                ImageCodecHelper.SaveJpeg(image, newPath, 90);
            else
            {
                try
                {
                    image.Save(newPath);
                }
                catch (Exception e)
                {
                    CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving file: {0}\n{1}", newPath, e.ToString()));
                }
            }
        }
    }
}
