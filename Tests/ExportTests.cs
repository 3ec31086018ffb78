/*
 * Exercises the export form's picture, PDF, movie, preview, print and e-mail outputs through the
 * main window, then checks the written files with Bitmap, PdfSharp and the ffprobe and gs
 * command-line tools. Each test runs against a fresh temp data folder with a files folder inside
 * it; the constructor sets both, and Dispose restores them and sets the licence back to trial.
 * Open starts a Forms timer before calling a main-window action. While that action's modal dialogs
 * run their own message loops, the timer finds the export form, queues the test's setup on it, and
 * answers every other modal dialog through the given function. MovieCard builds the card that the
 * movie tests share.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using DataContract;
using PdfSharp.Pdf.IO;
using Win.Presentation;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// Export, print and e-mail from behind the licence check: each test sets
    /// Context.License.IsTrial = false itself and opens ExportForm as MainForm does, with a fresh
    /// data folder.
    /// </summary>
    public class ExportTests : IClassFixture<LibraryServer>, IDisposable
    {
        /// <summary>
        /// The application's own Files folder, found relative to the library server's folder; tests
        /// take sounds and library pictures from here, while Config.FilesFolder points inside the
        /// temp folder.
        /// </summary>
        private static readonly string Files = Path.GetFullPath(LibraryServer.Folder + "../../Win/Files/");
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
        /// <summary>
        /// Both static settings are saved so that Dispose can put them back for later tests.
        /// </summary>
        private readonly string _dataFolder = Config.DataFolder, _filesFolder = Config.FilesFolder;
        private MainForm _main;

        public ExportTests()
        {
            Directory.CreateDirectory(_folder);
            Context.License.IsTrial = false;
            Config.DataFolder = _folder;
            // The files folder lies inside the data folder, so the one recursive delete in Dispose
            // removes both.
            Config.FilesFolder = _folder + "Files" + Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            // Null-conditional, because each test creates the form itself rather than the
            // constructor.
            _main?.Dispose();
            Context.License.IsTrial = true;
            Config.DataFolder = _dataFolder;
            Config.FilesFolder = _filesFolder;
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Runs the main window's action; once the export form shows, sets it up with start (from
        /// its message queue), then answers each other dialog that opens with answer.
        /// </summary>
        private void Open(string action, Action<ExportForm> start, Func<Form, DialogResult> answer)
        {
            // Stays null until the timer sees the export form; later ticks compare against it, so
            // the export form itself is never answered.
            ExportForm export = null;
            // A Forms timer ticks on the UI thread inside whichever modal loop is running, which
            // is how the test keeps acting while ShowDialog blocks the call below.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // The last modal form among the open forms is taken as the dialog on top.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (export == null && dialog is ExportForm)
                    {
                        export = (ExportForm)dialog;
                        // BeginInvoke queues start rather than running it inside the tick, so the
                        // tick returns before start's own dialogs open; the form is passed as
                        // start's argument.
                        export.BeginInvoke(start, export);
                    }
                    else if (dialog != null && dialog != export)
                        dialog.DialogResult = answer(dialog);
                };
                timer.Start();
                // Returns once the action and its dialogs have finished, and the using block then
                // disposes the timer.
                MainFormRunner.Call(_main, action);
            }
        }

        /// <summary>
        /// Quality and paper are list positions; margins are spinner values, and in the picture
        /// test 0.5 and 1 give the half-inch and one-inch margins.
        /// </summary>
        private static void Set(ExportForm form, int quality, int paper, decimal leftRight, decimal topBottom)
        {
            MainFormRunner.Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "ddlImageQuality").SelectedIndex = quality;
            MainFormRunner.Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "ddlPaperSize").SelectedIndex = paper;
            MainFormRunner.Field<DevExpress.XtraEditors.SpinEdit>(form, "seLeftRight").Value = leftRight;
            MainFormRunner.Field<DevExpress.XtraEditors.SpinEdit>(form, "seTopBottom").Value = topBottom;
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            // Depth-first: each control is followed by all of its own descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>
        /// Answers a save dialog as a user does: picks the file type, types the name and clicks
        /// Save.
        /// </summary>
        private static DialogResult SaveAs(Form dialog, string name, int type = 0)
        {
            // Relies on the first combo in Controls' order being the file type and the second the
            // file name.
            ComboBox[] boxes = Controls(dialog).OfType<ComboBox>().ToArray();
            // type indexes the filter list; the picture test passes 0 to 5 for its six extensions.
            boxes[0].SelectedIndex = type;
            boxes[1].Text = name;
            return Accept(dialog);
        }

        private static DialogResult Accept(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
            return dialog.DialogResult;
        }

        private static string Probe(string movie, string entries)
        {
            // Prints errors only and the requested entries with csv=p=0, which gives bare values
            // without section names, such as "396,612" for width,height.
            var si = new ProcessStartInfo("ffprobe", "-v error -show_entries " + entries + " -of csv=p=0 \"" + movie + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(si))
                return process.StandardOutput.ReadToEnd().Trim();
        }

        private static int PdfPages(string path)
        {
            return PdfReader.Open(path, PdfDocumentOpenMode.Import).PageCount;
        }

        /// <summary>
        /// A half-fold card with text on the front and back, a 3-second sound on the front and
        /// 22 seconds of background music.
        /// </summary>
        private void MovieCard()
        {
            // Sheets 0 and 3 get text; the other sheets stay empty.
            _main = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall);
            Project.Instance.Sheets[0].EcardObjects.Add(new EcardLabel { Text = "Front" });
            // Joined with backslashes, as the sound form stores it.
            Project.Instance.Sheets[0].SoundPath = Files + @"Sounds\Effects\chime.mp3";
            Project.Instance.Sheets[0].SoundSeconds = 3;
            Project.Instance.Sheets[3].EcardObjects.Add(new EcardLabel { Text = "Back" });
            // Joined with forward slashes, unlike SoundPath above.
            Project.Instance.MusicPath = Files + "Sounds/Effects/long_hum.mp3";
        }

        [Fact]
        public void PublishButtonsShowTheTrialSplashToATrialCopyAndTheExportFormToARegisteredOne()
        {
            _main = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall);
            // Each handler is paired with the title its export form shows.
            var buttons = new[] { ("btnExport_Click", "Export Ecard"), ("btnPrint_Click", "Print Ecard"), ("btnEmail_Click", "Email Ecard") };
            // Trial first and then registered, both on the same main form.
            foreach (bool trial in new[] { true, false })
            {
                Context.License.IsTrial = trial;
                foreach (var (handler, title) in buttons)
                {
                    Form shown = null;
                    MainFormRunner.InDialog<Form>(() => MainFormRunner.Click(_main, handler), dialog => shown = dialog);
                    if (trial)
                        Assert.IsType<TrialSplashForm>(shown);
                    else
                        Assert.Equal(title, Assert.IsType<ExportForm>(shown).Text);
                }
            }
        }

        [Fact]
        public void ExportToPicturesWritesEachPageOfEachFileType()
        {
            _main = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall);
            // A red front, so the pixel checks can tell the card apart from the white page.
            Project.Instance.Sheets[0].SolidColor = new SerializableColor(Color.Red);
            string card = _folder + "card";
            string[] types = { ".png", ".bmp", ".gif", ".ico", ".jpg", ".tiff" };
            // One export per file type under the same base name; the asserts expect the page index
            // appended, as in card0.png and card1.png.
            for (int type = 0; type < types.Length; type++)
                Open("ExportAction", form =>
                {
                    Set(form, 1, 1, 0.5m, 1m);
                    MainFormRunner.Click(form, "btnImage_Click");
                }, dialog => SaveAs(dialog, card, type));

            // Two pages for each of the six types: twelve files and no others.
            Assert.Equal(types.SelectMany(t => new[] { card + 0 + t, card + 1 + t }).OrderBy(f => f), Directory.GetFiles(_folder, "card*").OrderBy(f => f));
            foreach (string file in Directory.GetFiles(_folder, "card*"))
                using (Bitmap page = new Bitmap(file))
                {
                    // A4 at 96 dpi; the front lies turned in the top half of page 0, inside
                    // margins of half an inch left and right, 1 inch top and bottom.
                    Assert.Equal(new Size(793, 1122), page.Size);
                    // Page 0 holds the red front, so its green is low at (150, 150), while page 1
                    // is white there.
                    bool front = file.StartsWith(card + 0);
                    // At 96 dpi, (48, 150) lies on the half-inch left margin (0.5 x 96 = 48) and
                    // (150, 20) lies inside the one-inch top margin (96 px); both must be light on
                    // every page.
                    Assert.Equal(new[] { true, true, !front }, new[] { page.GetPixel(48, 150).G > 128, page.GetPixel(150, 20).G > 128, page.GetPixel(150, 150).G > 128 });
                }
        }

        [Fact]
        public void ExportToPdfGivesOnePdfPageAPrintedPage()
        {
            _main = MainFormRunner.Create(BackgroundFormatEnum.QuarterFoldTall);
            string pdf = _folder + "card.pdf";
            Open("ExportAction", form =>
            {
                Set(form, 0, 2, 0, 0);
                MainFormRunner.Click(form, "btnPdf_Click");
            }, dialog => SaveAs(dialog, pdf));

            // A quarter-fold card prints on one Executive page (7.25 x 10.5 inches).
            PdfSharp.Pdf.PdfDocument document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            Assert.Equal(1, document.PageCount);
            // Points are 1/72 inch: 7.25 x 72 = 522 and 10.5 x 72 = 756.
            Assert.Equal(new[] { 522.0, 756.0 }, new[] { Math.Round(document.Pages[0].Width.Point), Math.Round(document.Pages[0].Height.Point) });
        }

        [Fact]
        public void ExportToMovieMakesAnAviOfTheSheetsWithSoundsAndMusic()
        {
            MovieCard();
            string movie = _folder + "card.avi";
            // The assertions follow Open directly, so the movie must be complete by the time Open
            // returns.
            Open("ExportAction", form => MainFormRunner.Click(form, "btnMovie_Click"), dialog => SaveAs(dialog, movie));

            // Letter at 72 dpi: a 396 x 612 page each for the front (3 s), the blank inside page
            // (5 s) and the back, stretched from 5 s to the music's end at 22 s.
            Assert.Equal("396,612", Probe(movie, "stream=width,height -select_streams v"));
            // Parsed with the invariant culture because ffprobe prints a dot as the decimal mark;
            // the range allows for rounding around 22 s.
            Assert.InRange(double.Parse(Probe(movie, "format=duration"), CultureInfo.InvariantCulture), 21.5, 23);
            Assert.Equal("audio", Probe(movie, "stream=codec_type -select_streams a"));
        }

        [Fact]
        public void CancelStopsTheMovieWhileItRuns()
        {
            MovieCard();
            string movie = _folder + "card.avi";
            Thread thread = null;
            Open("ExportAction", form =>
            {
                MainFormRunner.Click(form, "btnMovie_Click");
                // This runs on the UI thread inside the export form's loop; it polls until the
                // movie work has begun, then gives it half a second.
                while (MainFormRunner.Field<object>(form, "_videoProcessor") == null)
                    Thread.Sleep(50);
                Thread.Sleep(500);
                thread = MainFormRunner.Field<Thread>(form, "_creatingMovieThread");
                // The button reads Cancel now; it also closes the dialog (its DialogResult).
                MainFormRunner.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnClose").PerformClick();
            }, dialog => SaveAs(dialog, movie));

            // The movie thread must end within 10 seconds of Cancel, and no movie file may remain.
            Assert.True(thread.Join(10000));
            Assert.False(File.Exists(movie));
        }

        [Fact]
        public void PreviewWritesThePagesAt50Dpi()
        {
            _main = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldWide);
            Open("ExportAction", form =>
            {
                // A high quality on Executive paper, to show that the preview's resolution does
                // not follow the chosen quality.
                Set(form, 3, 2, 0, 0);
                MainFormRunner.Click(form, "btnPreview_Click");
                MainFormRunner.Click(form, "btnClose_Click");
            }, Accept);

            // Two Executive pages, whatever quality is chosen.
            string[] pages = { _folder + "Greeting_Ecard_Preview0.png", _folder + "Greeting_Ecard_Preview1.png" };
            Assert.Equal(pages, Directory.GetFiles(_folder, "Greeting_Ecard_Preview*").OrderBy(f => f));
            foreach (string page in pages)
                using (Bitmap bitmap = new Bitmap(page))
                    Assert.Equal(new SizeF(362, 525), new SizeF(bitmap.Width, bitmap.Height));
        }

        [Fact]
        public void PrintPrintsOnePageAPicture()
        {
            // cups-pdf, the default printer, writes each job as a PDF into ~/PDF.
            string printed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // One second earlier, so a job written within the same second as the start still
            // counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            _main = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall);
            Project.Instance.Sheets[0].SolidColor = new SerializableColor(Color.Red);
            Open("PrintAction", form =>
            {
                Set(form, 0, 0, 0, 0);
                MainFormRunner.Click(form, "btnPrint_Click");
            }, Accept);

            string pdf = null;
            int pages = 0;
            // Polls up to 300 times, 100 ms apart (about 30 s), until exactly one new PDF exists
            // and opens with pages; Single throws while there are none or several.
            for (int i = 0; i < 300 && pages == 0; i++, Thread.Sleep(100))
                try
                {
                    pdf = Directory.GetFiles(printed, "*.pdf").Single(f => File.GetLastWriteTime(f) > start);
                    pages = PdfPages(pdf);
                }
                catch (Exception)
                {
                    // Not printed yet, or still being written.
                }
            // A half-fold card prints on two sheets.
            Assert.Equal(2, pages);
            // The front fills the top half of the first sheet, 8.5 x 5.5 inches: red at 7 x 5 inches.
            string png = _folder + "printed.png";
            // gs renders only the first page at 10 dpi, so inches map to pixels by 10: (70, 50) is
            // 7 x 5 inches.
            Process.Start(new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=png16m -r10 -dLastPage=1 -sOutputFile=\"" + png + "\" \"" + pdf + "\"") { UseShellExecute = false }).WaitForExit();
            // The printed PDF lies outside the test's folder, so it is removed here.
            File.Delete(pdf);
            using (Bitmap page = new Bitmap(png))
                Assert.Equal(Color.Red.ToArgb(), page.GetPixel(70, 50).ToArgb());
        }

        [Fact]
        public void EmailSendsACardWithoutSoundAsPdfAndOneWithSoundAsMovie()
        {
            // The e-mail file is read back for its Attachment line after each send.
            string mail = Path.Combine(Path.GetTempPath(), "card-editor-mail.txt");
            _main = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall);
            Project.Instance.Sheets[0].EcardObjects.Add(new EcardLabel { Text = "Front" });
            Open("EmailAction", form => MainFormRunner.Click(form, "btnEmail_Click"), Accept);
            // 12 is the length of "Attachment: ", so the rest of the line is the attached file's
            // path.
            string pdf = Assert.Single(File.ReadAllLines(mail), l => l.StartsWith("Attachment: ")).Substring(12);
            Assert.Equal("Greeting_Ecard.pdf", Path.GetFileName(pdf));
            Assert.Equal(2, PdfPages(pdf));

            // Adding a sound to the front switches the attachment from a PDF to a movie.
            Project.Instance.Sheets[0].SoundPath = Files + @"Sounds\Effects\beep.mp3";
            Project.Instance.Sheets[0].SoundSeconds = 2;
            Open("EmailAction", form => MainFormRunner.Click(form, "btnEmail_Click"), Accept);
            string movie = Assert.Single(File.ReadAllLines(mail), l => l.StartsWith("Attachment: ")).Substring(12);
            Assert.Equal("Greeting_Ecard.avi", Path.GetFileName(movie));
            // The beep's 2 seconds, then the blank inside page's 5.
            Assert.InRange(double.Parse(Probe(movie, "stream=duration -select_streams a"), CultureInfo.InvariantCulture), 6.5, 7.5);
        }

        [Fact]
        public void HigherQualityDownloadsLibraryPicturesOnYesAndRunsNothingOnNo()
        {
            // Only the preview copy exists locally; the HiQuality file must come from the library
            // server.
            string preview = Config.FilesFolder + "Preview/Clipart/Party/star.png";
            string hiQuality = Config.FilesFolder + "HiQuality/Clipart/Party/star.png";
            Directory.CreateDirectory(Path.GetDirectoryName(preview));
            File.Copy(Files + "Preview/Clipart/Party/star.png", preview);
            _main = MainFormRunner.Create(BackgroundFormatEnum.QuarterFoldTall);
            Project.Instance.Sheets[0].EcardObjects.Add(new EcardIcon(preview));
            string pdf = _folder + "card.pdf";
            var asked = new List<string>();
            // Save dialogs get the PDF path; any other dialog's message is recorded, and the first
            // is answered No and the later ones Yes.
            Func<Form, DialogResult> answer = dialog =>
            {
                if (dialog.Text == "Save As")
                    return SaveAs(dialog, pdf);
                asked.Add(MainFormRunner.Field<string>(dialog, "msgbox_text"));
                return asked.Count == 1 ? DialogResult.No : DialogResult.Yes;
            };
            Open("ExportAction", form =>
            {
                Set(form, 1, 0, 0, 0);
                MainFormRunner.Click(form, "btnPdf_Click");
                // After No, nothing is written, and the form is closed directly.
                MainFormRunner.Click(form, "btnClose_Click");
            }, answer);
            Assert.False(File.Exists(hiQuality) || File.Exists(pdf));

            Open("ExportAction", form =>
            {
                Set(form, 1, 0, 0, 0);
                MainFormRunner.Click(form, "btnPdf_Click");
            }, answer);

            // The server's file size; the message shows it in whole KB by integer division, so
            // 5000 bytes gives 4 KB.
            long bytes = new FileInfo(LibraryServer.Folder + "Files/HiQuality/Clipart/Party/star.png").Length;
            Assert.Equal(2, asked.Count);
            Assert.All(asked, question => Assert.EndsWith("Total file size to download: " + bytes / 1024 + " KB", question));
            // Yes downloads the HiQuality file into the test's files folder with the server's byte
            // count, and the PDF is then written.
            Assert.Equal(bytes, new FileInfo(hiQuality).Length);
            Assert.Equal(1, PdfPages(pdf));
        }
    }
}
