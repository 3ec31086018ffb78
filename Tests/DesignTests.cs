/*
 * Drives the main window through its controls and event handlers to build a card, then checks the
 * objects, properties and drawn pixels of the first sheet. The constructor writes a small library
 * under a random temp folder: two-colour pictures, one shape figure and one sentiment text. It
 * then points Config.FilesFolder at that folder, creates the form and shows it. Dispose undoes
 * these steps in reverse. Select and PixelAt both draw the project into a bitmap the size of the
 * main panel and map virtual coordinates with GraphUtils, so a test's clicks and pixel checks use
 * the same placement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using DataContract;
using DevExpress.XtraEditors;
using GraphicLibrary;
using UndoRedo;
using Win.Presentation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Designing a card from the main window: text, clipart, shapes, backgrounds and borders,
    /// added images, sentiments and dropped files, on a library in a folder of the test's own.
    /// </summary>
    public class DesignTests : IDisposable
    {
        /// <summary>
        /// Config.FilesFolder is static, so its value from before the test is kept here and put
        /// back by Dispose; without this, later tests would look for the library in a deleted
        /// folder.
        /// </summary>
        private readonly string _filesFolder = Config.FilesFolder;
        /// <summary>
        /// A new random folder for each test instance; the trailing slash lets paths be built by
        /// plain concatenation, such as _folder + "Shapes/Cat".
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
        private readonly MainForm _form;

        public DesignTests()
        {
            // Both clipart pictures are red in each half, so they are red throughout; b.png's 60 x
            // 40 is the size the clipart and file-drop tests expect back.
            Picture("Preview/Clipart/Cat/a.png", 30, 20, Color.Red, Color.Red);
            Picture("Preview/Clipart/Cat/b.png", 60, 40, Color.Red, Color.Red);
            // Red above blue, so a pixel in the picture changes colour when the background is
            // flipped, which the background test checks.
            Picture("Preview/Images/Cat/sky.png", 550, 850, Color.Red, Color.Blue);
            // The border is transparent everywhere, so the background's colours still show in
            // pixel checks once it is added.
            Picture("Preview/Borders/Cat/frame.png", 550, 850, Color.Transparent, Color.Transparent);
            Directory.CreateDirectory(_folder + "Shapes/Cat");
            // An 80 x 60 figure filled by one rectangle, saved as the only shape in the library;
            // the shape test expects this size back.
            Figure figure = new Figure(new Size(80, 60));
            figure.Shapes.Add(new FillRectangleShape(figure, 0, 0, 80, 60));
            figure.Save(_folder + "Shapes/Cat/box.glo");
            Directory.CreateDirectory(_folder + "Sentiments/Cat");
            File.WriteAllText(_folder + "Sentiments/Cat/verse.txt", "Thank you");
            Directory.CreateDirectory(_folder + "Temp");
            // Set after the library is written and before the form is created, so anything the
            // form reads as it is built comes from the test folder.
            Config.FilesFolder = _folder;

            _form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall);
            // Shown, so its buttons take clicks, without Load's trial splash and welcome screen.
            _form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _form, "MainForm_Load");
            _form.Show();
        }

        public void Dispose()
        {
            // Lets queued window messages and timers run for half a second before the form is torn
            // down.
            Pump(500);
            // Any question raised while the form is disposed is answered Yes inside this scope.
            using (MainFormRunner.Answer(DialogResult.Yes))
                _form.Dispose();
            Config.FilesFolder = _filesFolder;
            // Deleted only after FilesFolder is restored, so no setting still points at the
            // removed folder.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Read anew on each use from the static Project.Instance rather than cached.
        /// </summary>
        private Sheet Sheet
        {
            get { return Project.Instance.Sheets[0]; }
        }

        /// <summary>
        /// Delegates to MainFormRunner.Field on the main form, so tests reach its controls by their
        /// designer names.
        /// </summary>
        private T F<T>(string name)
        {
            return MainFormRunner.Field<T>(_form, name);
        }

        /// <summary>
        /// The top height / 2 rows, rounded down, get the first colour and the rest the second; for
        /// example, height 850 gives 425 rows each, and height 45 gives 22 and 23.
        /// </summary>
        private string Picture(string name, int width, int height, Color top, Color bottom)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_folder + name));
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(new SolidBrush(top), 0, 0, width, height / 2);
                g.FillRectangle(new SolidBrush(bottom), 0, height / 2, width, height - height / 2);
                bitmap.Save(_folder + name);
            }
            return _folder + name;
        }

        private static void Pump(int milliseconds)
        {
            // Spins on Application.DoEvents until the wall clock passes the deadline, so messages
            // and Forms timers are processed on this thread instead of blocking it.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        /// <summary>
        /// Picks the picture at index in the picker: one click (focus) previews it, then OK adds it.
        /// </summary>
        private static void Choose(SelectEcardObjectForm picker, int type, int index)
        {
            // The type is set before a picture is focused, in the order a user would switch the
            // list and then pick.
            MainFormRunner.Field<ImageListBoxControl>(picker, "ilbGraphicType").SelectedIndex = type;
            MainFormRunner.Field<List<PictureEdit>>(picker, "_images")[index].Select();
            MainFormRunner.Field<SimpleButton>(picker, "btnSelect").PerformClick();
        }

        /// <summary>
        /// Draws the sheet, which places the objects, and clicks the object's centre on the canvas.
        /// </summary>
        private void Select(EcardBase ecardObject)
        {
            // Drawing once places the objects before the click is aimed; the bitmap itself is
            // thrown away.
            Draw().Dispose();
            // Left and Top are virtual coordinates, converted to panel pixels by the same mapping
            // PixelAt uses.
            Point p = Point.Round(GraphUtils.ConvertVirtualToScreen(new PointF(ecardObject.Left, ecardObject.Top)));
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            // Mouse down and then mouse up go to the panel's handlers, as a real click sends them;
            // the selection is then checked through the shared Context.
            MainFormRunner.Call(_form, "pnlMain_MouseDown", F<PanelControl>("pnlMain"), e);
            MainFormRunner.Call(_form, "pnlMain_MouseUp", F<PanelControl>("pnlMain"), e);
            Assert.Same(ecardObject, Context.SelectedEcardObject);
        }

        private Bitmap Draw()
        {
            // Sized to the main panel so that converted screen points fall inside it; the caller
            // owns the bitmap and must dispose it.
            Bitmap bitmap = new Bitmap(Context.PnlMainSize.Width, Context.PnlMainSize.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                Project.Draw(Project.Instance, g, 0);
            return bitmap;
        }

        private Color PixelAt(float virtualX, float virtualY)
        {
            // A fresh drawing on each call, so the pixel reflects every change made so far.
            using (Bitmap bitmap = Draw())
            {
                Point p = Point.Round(GraphUtils.ConvertVirtualToScreen(new PointF(virtualX, virtualY)));
                return bitmap.GetPixel(p.X, p.Y);
            }
        }

        /// <summary>
        /// Clicks the colour swatch, which opens the colour picker, and answers it with OK on the
        /// colour given.
        /// </summary>
        private void PickColour(string swatch, Color color)
        {
            ComboBoxEdit comboBox = F<ComboBoxEdit>(swatch);
            // The colour goes onto the swatch before the click, so the picker opened by the click
            // and answered OK takes this colour.
            comboBox.BackColor = color;
            using (MainFormRunner.Answer(DialogResult.OK))
                MainFormRunner.Call(comboBox, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void TextFromTheInsertMenuIsEditedFromTheRightPanel()
        {
            // The insert menu's text item adds a label as the sheet's last object.
            MainFormRunner.Item(_form, "insertToolStripMenuItem_DropDownItemClicked", "textToolStripMenuItem");
            EcardLabel label = (EcardLabel)Sheet.EcardObjects.Last();
            Select(label);

            F<MemoEdit>("memoLabelText").Text = "Hello";
            F<TextEdit>("txtLabelFontSize").Text = "30";
            // The size is typed as 30 and then set to 40 by the track bar; the later control wins,
            // which is why the assert expects 40.
            F<TrackBarControl>("tbLabelFontSize").Value = 40;
            FontEdit fontName = F<FontEdit>("feLabelFontName");
            // Any family other than the label's current one, so the change shows in the assert.
            string family = fontName.Items.Cast<string>().First(name => name != label.TextFont.FamilyName);
            fontName.SelectedItem = family;
            PickColour("ceLabelColor", Color.Red);
            // Each button is clicked once to turn its style on; right alignment is stored as
            // StringAlignment.Far.
            foreach (string button in new[] { "btnLabelBold", "btnLabelItalic", "btnLabelUnderline", "btnLabelStrikeout", "btnAlignRight" })
                F<SimpleButton>(button).PerformClick();
            F<TextEdit>("txtLabelRotateAngle").Text = "30";
            F<TrackBarControl>("tbLabelOpacity").Value = 128;
            F<CheckEdit>("cbLabelFlipHorizontal").Checked = true;
            F<CheckEdit>("cbLabelIsLocked").Checked = true;
            // Double-clicking the panel opens the in-place editor, and its text replaces the
            // "Hello" typed in the right panel.
            MainFormRunner.Call(_form, "pnlMain_DoubleClick", F<PanelControl>("pnlMain"), EventArgs.Empty);
            F<MemoEdit>("memoLabelTextEditor").Text = "Hello there";

            Assert.Equal("Hello there", label.Text);
            Assert.Equal(new object[] { 40f, family, true, true, true, true }, new object[] { label.TextFont.EmSize,
                label.TextFont.FamilyName, label.TextFont.Bold, label.TextFont.Italic, label.TextFont.Underline, label.TextFont.Strikeout });
            Assert.Equal(Color.Red.ToArgb(), label.EcardColor.Color.ToArgb());
            Assert.Equal(new object[] { StringAlignment.Far, 30, (byte)128, true, true },
                new object[] { label.Alignment, label.RotateAngle, label.Transparent, label.FlipHorizontal, label.IsLocked });
        }

        [Fact]
        public void ClipartFromThePickerBecomesAnIconEditedFromTheRightPanel()
        {
            Image preview = null;
            // The picker's object joins the card on the UI thread, where the card is painted and edited.
            int undoThread = 0;
            EventHandler record = delegate { undoThread = Thread.CurrentThread.ManagedThreadId; };
            UndoRedoHistory<Project>.Changed += record;
            MainFormRunner.InDialog<SelectEcardObjectForm>(() => F<SimpleButton>("btnGraphic").PerformClick(), picker =>
            {
                // Finds b.png by the path in each picture's Tag rather than by its position in the
                // list.
                PictureEdit picture = MainFormRunner.Field<List<PictureEdit>>(picker, "_images").Single(p => p.Tag.ToString().EndsWith("b.png"));
                PictureBox box = MainFormRunner.Field<PictureBox>(picker, "pbPreview");
                bool offUiThread = false;
                // Records whether any change to the preview image arrives from a thread other than
                // the UI thread.
                box.BackgroundImageChanged += delegate { offUiThread |= box.InvokeRequired; };
                picture.Select();
                // The preview can arrive later, so the wait is for b.png's 60-pixel width rather
                // than for any image.
                MainFormRunner.WaitFor(() => box.BackgroundImage != null && box.BackgroundImage.Width == 60);
                Assert.False(offUiThread);
                preview = box.BackgroundImage;
                // Double-clicking the picture adds it to the card and ends the picker.
                MainFormRunner.Call(picker, "pe_DoubleClick", picture, EventArgs.Empty);
            });
            MainFormRunner.WaitFor(() => Sheet.EcardObjects.Count == 1);
            UndoRedoHistory<Project>.Changed -= record;
            // The history's Changed handler must have run on the test's own thread.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, undoThread);
            EcardIcon icon = (EcardIcon)Sheet.EcardObjects[0];
            Assert.Equal(new Size(60, 40), preview.Size);
            Assert.Equal(new SizeF(60, 40), icon.SizeF);
            Select(icon);

            // With the ratio locked, changing the width from 60 to 120 doubles the height from 40
            // to 80, giving the rectangle (10, -20, 120, 80); a negative top is accepted.
            F<CheckEdit>("cbIconLockRatio").Checked = true;
            F<TextEdit>("txtIconWidth").Text = "120";
            F<TextEdit>("txtIconLeft").Text = "10";
            F<TextEdit>("txtIconTop").Text = "-20";
            Assert.Equal(new RectangleF(10, -20, 120, 80), new RectangleF(icon.Left, icon.Top, icon.SizeF.Width, icon.SizeF.Height));
            F<TrackBarControl>("tbIconRotateAngle").Value = 90;
            F<TrackBarControl>("tbIconOpacity").Value = 50;
            F<CheckEdit>("cbIconFlipVertical").Checked = true;
            // Reset restores the picture's own 60 x 40 after the resize, while the rotation,
            // opacity and flip stay.
            F<SimpleButton>("btnIconResetSize").PerformClick();
            F<CheckEdit>("cbIconIsLocked").Checked = true;

            Assert.Equal(new object[] { 90, (byte)50, true, true, new SizeF(60, 40) },
                new object[] { icon.RotateAngle, icon.Transparent, icon.FlipVertical, icon.IsLocked, icon.SizeF });
        }

        [Fact]
        public void ShapeFromThePickerIsDrawnInTheShapeColour()
        {
            // The first entry of the first type; box.glo is the only shape written to the library.
            MainFormRunner.InDialog<SelectEcardObjectForm>(() => F<SimpleButton>("btnShape").PerformClick(), picker => Choose(picker, 0, 0));
            MainFormRunner.WaitFor(() => Sheet.EcardObjects.Count == 1);
            EcardShape shape = (EcardShape)Sheet.EcardObjects[0];
            Assert.Equal(new SizeF(80, 60), shape.SizeF);
            Select(shape);

            PickColour("ceShapeColor", Color.Blue);
            F<CheckEdit>("cbShapeLockRatio").Checked = true;
            // With the ratio locked, changing the height from 60 to 120 doubles the width from 80
            // to 160.
            F<TextEdit>("txtShapeHeight").Text = "120";
            F<TrackBarControl>("tbShapeRotateAngle").Value = 90;
            F<CheckEdit>("cbShapeFlipHorizontal").Checked = true;

            Assert.Equal(new object[] { new SizeF(160, 120), 90, true }, new object[] { shape.SizeF, shape.RotateAngle, shape.FlipHorizontal });
            // A point 50 virtual units right of the shape's Left, which the pixel test reads as
            // inside the box after the rotation and flip.
            Assert.Equal(Color.Blue.ToArgb(), PixelAt(shape.Left + 50, shape.Top).ToArgb());
        }

        [Fact]
        public void BackgroundPanelSetsPictureBorderColoursAndFlips()
        {
            // The first picture of type 0 from one picker and of type 1 from the other; the waits
            // confirm that they land as the background and the border.
            MainFormRunner.InDialog<SelectEcardObjectForm>(() => F<SimpleButton>("btnBackground").PerformClick(), picker => Choose(picker, 0, 0));
            MainFormRunner.WaitFor(() => Sheet.BackgroundImageBm != null);
            MainFormRunner.InDialog<SelectEcardObjectForm>(() => F<SimpleButton>("btnBackgroundLibrary").PerformClick(), picker => Choose(picker, 1, 0));
            MainFormRunner.WaitFor(() => Sheet.BorderImageBm != null);
            // Adding the border picture turns on its ratio lock.
            Assert.True(Sheet.LockBorderRation);
            // The point (0, -100) reads red from the background's top half; after the horizontal
            // flip it reads blue.
            Assert.Equal(Color.Red.ToArgb(), PixelAt(0, -100).ToArgb());

            F<CheckEdit>("cbBackgroundFlipHorizontal").Checked = true;
            Assert.Equal(Color.Blue.ToArgb(), PixelAt(0, -100).ToArgb());
            // The radial start colour is set and then the type is switched to linear; the radial
            // start colour stays yellow.
            F<RadioButton>("rbBackgroundRadialGradient").PerformClick();
            PickColour("ceBackgroundRadialGradientStartColor", Color.Yellow);
            Assert.Equal(BackgroundColorTypeEnum.RadialGradient, Sheet.BackgroundColorType);
            F<RadioButton>("rbBackgroundLinearGradient").PerformClick();
            F<TrackBarControl>("tbBackgroundAngle").Value = 90;
            // Deleting the picture and the border clears both bitmaps to null.
            F<SimpleButton>("btnBackgroundDelete").PerformClick();
            F<SimpleButton>("btnBackgroundDeleteBorder").PerformClick();

            Assert.Equal(new object[] { BackgroundColorTypeEnum.LinearGradient, 90, Color.Yellow.ToArgb(), null, null },
                new object[] { Sheet.BackgroundColorType, Sheet.GradiantColorAngle, Sheet.RadialGradiantStartColor.Color.ToArgb(),
                    Sheet.BackgroundImageBm, Sheet.BorderImageBm });
        }

        [Fact]
        public void AddedImageSentimentAndDroppedFileJoinTheSheet()
        {
            MainFormRunner.InDialog<AddImageForm>(() => F<SimpleButton>("btnAddImage").PerformClick(), add =>
            {
                // A 1100 x 440 image is expected on the sheet at 550 x 220, half its size in each
                // direction.
                MainFormRunner.Field<PictureEdit>(add, "peImage").Image = new Bitmap(1100, 440);
                MainFormRunner.Field<SimpleButton>(add, "btnOk").PerformClick();
            });
            // OK with nothing changed adds the single sentiment, "Thank you", as a label.
            MainFormRunner.InDialog<SelectSentimentForm>(() => MainFormRunner.Item(_form, "insertToolStripMenuItem_DropDownItemClicked", "sentimentToolStripMenuItem"),
                sentiments => MainFormRunner.Field<SimpleButton>(sentiments, "btnOk").PerformClick());
            // A file drop of b.png adds it as a 60 x 40 object.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { _folder + "Preview/Clipart/Cat/b.png" });
            MainFormRunner.Call(_form, "MainForm_DragDrop", _form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            // EcardObjects keeps the order of adding: the image, then the sentiment, then the
            // dropped file.
            MainFormRunner.WaitFor(() => Sheet.EcardObjects.Count == 3);

            Assert.Equal(new SizeF(550, 220), Sheet.EcardObjects[0].SizeF);
            Assert.Equal("Thank you", ((EcardLabel)Sheet.EcardObjects[1]).Text);
            Assert.Equal(new SizeF(60, 40), Sheet.EcardObjects[2].SizeF);
        }
    }
}
