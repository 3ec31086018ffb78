/*
 * Saves a card project with a label, a picture, a shape and a sheet colour. It then creates a
 * project of another format and loads the saved file back, checking that format, positions, sizes
 * and colours come through. The constructor gives each test its own temporary folder and resets
 * the shared drawing context and zoom; Dispose deletes the folder. Parallel test runs are turned
 * off for the whole assembly, because Context and Project.Instance are static state every test
 * class touches.
 */
using System;
using System.Drawing;
using System.IO;
using Common;
using DataContract;
using GraphicLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ProjectTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ProjectTests()
        {
            Directory.CreateDirectory(_folder);
            // The graphics and zoom are static, so each test sets them again rather than relying
            // on whatever an earlier test left.
            Context.Graphics = Graphics.FromImage(new Bitmap(10, 10));
            Context.Zoom = 1;
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The blank 40 by 30 picture gives the icon a known size, which is checked after loading
        /// as a SizeF of 40 by 30.
        /// </summary>
        private string MakePicture()
        {
            string path = Path.Combine(_folder, "picture.png");
            using (Bitmap bitmap = new Bitmap(40, 30))
                bitmap.Save(path);
            return path;
        }

        [Fact]
        public void SavedCardLoadsWithItsObjects()
        {
            string figurePath = Path.Combine(_folder, "figure.glo");
            // An empty 80 by 60 figure is enough, since only the shape's path and size, 80 by 60,
            // are checked.
            new Figure(new Size(80, 60)).Save(figurePath);
            Project.Create(BackgroundFormatEnum.HalfFoldTall);
            // Negative offsets are used so that objects placed partly off the sheet must survive
            // the round trip too.
            EcardLabel label = new EcardLabel { Text = "Hello", Left = 10, Top = -20 };
            label.EcardColor = new SerializableColor(Color.Red);
            EcardIcon icon = new EcardIcon(MakePicture()) { Left = -30, Top = 40 };
            EcardShape shape = new EcardShape(figurePath) { Left = 50, Top = 60 };
            shape.EcardColor = new SerializableColor(Color.Blue);
            Project.Instance.Sheets[0].EcardObjects.Add(label);
            Project.Instance.Sheets[2].EcardObjects.Add(icon);
            Project.Instance.Sheets[2].EcardObjects.Add(shape);
            Project.Instance.Sheets[2].SolidColor = new SerializableColor(Color.Yellow);
            string path = Path.Combine(_folder, "card.ewp");
            Project.Save(path);

            // Creating a project of another format before loading shows that the format asserted
            // below came from the file.
            Project.Create(BackgroundFormatEnum.QuarterFoldWide);
            Project.Load(path);

            Project project = Project.Instance;
            Assert.Equal(BackgroundFormatEnum.HalfFoldTall, project.BackgroundFormat);
            EcardLabel label2 = Assert.IsType<EcardLabel>(Assert.Single(project.Sheets[0].EcardObjects));
            // Positions come back as floats, and colours are compared as ARGB values so that
            // differences in how Color values are named do not matter.
            Assert.Equal(new object[] { "Hello", 10f, -20f, Color.Red.ToArgb() }, new object[] { label2.Text, label2.Left, label2.Top, label2.EcardColor.Color.ToArgb() });
            Assert.Equal(2, project.Sheets[2].EcardObjects.Count);
            EcardIcon icon2 = Assert.IsType<EcardIcon>(project.Sheets[2].EcardObjects[0]);
            Assert.Equal(new object[] { icon.Image, -30f, 40f, new SizeF(40, 30) }, new object[] { icon2.Image, icon2.Left, icon2.Top, icon2.SizeF });
            EcardShape shape2 = Assert.IsType<EcardShape>(project.Sheets[2].EcardObjects[1]);
            Assert.Equal(new object[] { figurePath, 50f, 60f, new SizeF(80, 60), Color.Blue.ToArgb() }, new object[] { shape2.FigurePath, shape2.Left, shape2.Top, shape2.SizeF, shape2.EcardColor.Color.ToArgb() });
            Assert.Equal(Color.Yellow.ToArgb(), project.Sheets[2].SolidColor.Color.ToArgb());

            // Saved again after the load, the back keeps one logo and two credit labels.
            Project.Save(path);
            Project.Load(path);
            Assert.Equal(3, Project.Instance.Sheets[3].EcardObjects.Count);
        }
    }
}
