/*
 * Lets the user turn the current card project into image files, a PDF, an AVI movie, a printout or
 * an email attachment, with the set of visible buttons chosen by the mode passed to the
 * constructor. Each action button records the chosen action in _selectedAction. At the lowest
 * quality it then runs ActionProcess directly. Otherwise it may first download high-resolution
 * images on a background thread, which calls ActionProcess when done. Movie output is encoded on a
 * second background thread from per-page JPEG files plus sound and music lengths. The busy flags
 * _isDownloading and _isCreatingMovie are shared between the UI and these threads;
 * EnableDisableButtons shows them on the UI thread, and the Close button cancels work while either
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DataContract;
using DevExpress.XtraEditors;
using VideoProcessor;
using TagLib;
using File = System.IO.File;

namespace Win.Presentation
{
    public partial class ExportForm : XtraForm
    {
        /// <summary>
        /// JPEG quality passed to SaveToPages for the page files that feed the movie encoder.
        /// </summary>
        private const int JPEG_IMAGE_QUALITY = 99;

        /// <summary>
        /// The action that ActionProcess carries out; it is set by each button before the work
        /// starts, so a download that finishes later still knows what to do.
        /// </summary>
        private enum ActionEnum { None, ConvertToImage, ConvertToPdf, ConvertToMovie, Print, Email, Preview }
        /// <summary>
        /// Chosen by the caller and applied in ExportForm_Load to decide which buttons are shown.
        /// </summary>
        public enum ExportFormMode { Export, Print, Email }
        private ActionEnum _selectedAction;

        private ExportFormMode _formMode;

        /// <summary>
        /// Busy flags written by both the UI thread and the worker threads; while either is true,
        /// action buttons return at once and Close cancels instead of closing.
        /// </summary>
        private bool _isDownloading = false;
        private bool _isCreatingMovie = false;
        /// <summary>
        /// Kept in step with the image-quality combo by ddlImageQuality_SelectedIndexChanged; 300
        /// matches the last entry of _dpis.
        /// </summary>
        private int _selectedDpi = 300;
        private SizeF _selectedPaperSize = PaperSize.Letter;
        /// <summary>
        /// Indexed by the image-quality combo position, so its four entries line up with the
        /// combo's four items; index 2, for example, gives 150.
        /// </summary>
        private int[] _dpis = new int[] { 72, 96, 150, 300 };
        /// <summary>
        /// Same combo index as _dpis, but used for movie pages, so the "Max" entry renders video
        /// frames at 180 dpi rather than 300.
        /// </summary>
        private int[] _videoDpis = new int[] { 72, 96, 120, 180 };
        /// <summary>
        /// Kept so btnClose_Click can abort a running download or movie job.
        /// </summary>
        private System.Threading.Thread _downloadingThread;
        private System.Threading.Thread _creatingMovieThread;
        /// <summary>
        /// Pages rendered by the last image, print or preview action; ActionProcess disposes them
        /// before each new run, and printDocument_PrintPage reads them in order.
        /// </summary>
        private Image[] _images;

        /// <summary>
        /// Only stores the mode; its effect on the layout is applied when the form loads.
        /// </summary>
        public ExportForm(ExportFormMode formMode)
        {
            InitializeComponent();
            _formMode = formMode;
        }

        /// <summary>
        /// Hides the buttons that do not belong to the mode, sets the title and picks a default
        /// quality. The two narrower modes shrink the form by 80 pixels.
        /// </summary>
        private void ExportForm_Load(object sender, EventArgs e)
        {
            switch (_formMode)
            {
                case ExportFormMode.Export:
                    {
                        btnPrint.Visible = false;
                        btnEmail.Visible = false;
                        Text = "Export Ecard";
                        ddlImageQuality.SelectedIndex = 0;
                        break;
                    }
                // Print mode defaults to the last quality entry, index 3, which maps to 300 dpi in
                // _dpis.
                case ExportFormMode.Print:
                    {
                        btnImage.Visible = false;
                        btnPdf.Visible = false;
                        btnImage.Visible = false;
                        btnMovie.Visible = false;
                        btnEmail.Visible = false;
                        Text = "Print Ecard";
                        ddlImageQuality.SelectedIndex = _dpis.Length - 1;
                        Width -= 80;
                        break;
                    }
                // Email mode shows only the Email button and, when the project has no music or
                // sheet sound, the Preview button.
                case ExportFormMode.Email:
                    {
                        btnImage.Visible = false;
                        btnPdf.Visible = false;
                        btnImage.Visible = false;
                        btnMovie.Visible = false;
                        btnPrint.Visible = false;

                        // With sound present the email becomes a movie rather than a PDF, so a
                        // still preview is not offered.
                        btnPreview.Visible = !IsProjectContainsMusicOrSound();

                        Text = "Email Ecard";
                        ddlImageQuality.SelectedIndex = 0;
                        Width -= 80;
                        break;
                    }
            }
        }

        /// <summary>
        /// While a download or movie job runs, this button reads "Cancel": it aborts the worker
        /// thread, stops the video processor if one exists and returns the form to idle without
        /// closing it. Only when nothing is running does it close the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _selectedAction = ActionEnum.None;
            if (_isDownloading)
            {
                if (_downloadingThread != null && _downloadingThread.IsAlive) _downloadingThread.Abort();
                _isDownloading = false;
                EnableDisableButtons();
            }
            else if (_isCreatingMovie)
            {
                if (_creatingMovieThread != null && _creatingMovieThread.IsAlive) _creatingMovieThread.Abort();
                if (_videoProcessor != null) _videoProcessor.Stop();
                _isCreatingMovie = false;
                EnableDisableButtons();
            }
            else
                Close();
        }

        /// <summary>
        /// Like the other action buttons: it ignores clicks while busy, records the action, then
        /// either acts at once or goes through the high-quality download prompt.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (_isDownloading || _isCreatingMovie) return;
            _selectedAction = ActionEnum.Print;
            if (ddlImageQuality.SelectedIndex == 0) //low quality, no download
                ActionProcess();
            else
                DownloadHiQualityImagesRequest();
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            if (_isDownloading || _isCreatingMovie) return;
            _selectedAction = ActionEnum.Email;
            if (ddlImageQuality.SelectedIndex == 0) //low quality, no download
                ActionProcess();
            else
                DownloadHiQualityImagesRequest();
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            if (_isDownloading || _isCreatingMovie) return;
            _selectedAction = ActionEnum.ConvertToImage;
            if (ddlImageQuality.SelectedIndex == 0) //low quality, no download
                ActionProcess();
            else
                DownloadHiQualityImagesRequest();
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            if (_isDownloading || _isCreatingMovie) return;
            _selectedAction = ActionEnum.ConvertToPdf;
            if (ddlImageQuality.SelectedIndex == 0) //low quality, no download
                ActionProcess();
            else
                DownloadHiQualityImagesRequest();
        }

        private void btnMovie_Click(object sender, EventArgs e)
        {
            if (_isDownloading || _isCreatingMovie) return;
            _selectedAction = ActionEnum.ConvertToMovie;
            if (ddlImageQuality.SelectedIndex == 0) //low quality, no download
                ActionProcess();
            else
                DownloadHiQualityImagesRequest();
        }

        /// <summary>
        /// Drives the progress bar as an endless animation rather than real progress.
        /// </summary>
        private void tmrDownload_Tick(object sender, EventArgs e)
        {
            // It steps 10 per tick while downloading and 2 while encoding video, wrapping at 100;
            // for example, 95 + 10 = 105 % 100 = 5.
            pbDownload.Value = (pbDownload.Value + (_isDownloading ? 10 : 2)) % 100;
        }

        /// <summary>
        /// The index doubles as the position in _dpis, so the combo and the array must keep the
        /// same length and order.
        /// </summary>
        private void ddlImageQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedDpi = _dpis[ddlImageQuality.SelectedIndex];
        }

        private void ddlPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The order matches the paper-size combo items: Letter, A4, Executive.
            SizeF[] paperSizes = new SizeF[] { PaperSize.Letter, PaperSize.A4, PaperSize.Executive };
            _selectedPaperSize = paperSizes[ddlPaperSize.SelectedIndex];
        }

        /// <summary>
        /// Returns true when the action runs or a download starts, and false when the user declines
        /// the download.
        /// </summary>
        private bool DownloadHiQualityImagesRequest()
        {
            // The size is converted to whole KB by integer division, so a download under 1024
            // bytes counts as 0 and skips the prompt.
            var bytesToDownload = Project.GetDownloadSize(Project.Instance) / 1024;
            if (bytesToDownload > 0)
            {
                var answer =
                    MessageBox.Show(
                        "High resolution image files have to be downloaded from the Ecard Wizard server for high quality export. " +
                        "\r\nDo you want to proceed (download will automatically start)?" +
                        "\r\n\r\nTotal file size to download: " + bytesToDownload + " KB",
                        "Download Hi-Quality Images", MessageBoxButtons.YesNo);

                if (answer == DialogResult.Yes)
                {
                    DownloadHiQualityImages();
                    return true;
                }
                return false;
            }
            // When there is nothing to download, the action runs right away at the chosen quality.
            ActionProcess();
            return true;
        }

        /// <summary>
        /// Sets the busy state before starting the thread, so the buttons are already disabled when
        /// the worker begins.
        /// </summary>
        private void DownloadHiQualityImages()
        {
            _isDownloading = true;
            EnableDisableButtons();
            _downloadingThread = new System.Threading.Thread(DownloadHiQualityImages_Threaded);
            // As a background thread it does not keep the process alive if the app exits
            // mid-download.
            _downloadingThread.IsBackground = true;
            _downloadingThread.Start();
        }

        /// <summary>
        /// Runs off the UI thread; both calls after the download marshal themselves back to the UI
        /// through Invoke.
        /// </summary>
        private void DownloadHiQualityImages_Threaded()
        {
            Project.DownloadHiQuality(Project.Instance);
            _isDownloading = false;
            EnableDisableButtons();
            // Carries on with whatever action was recorded when the button was clicked.
            ActionProcess();
        }

        /// <summary>
        /// Callable from any thread: from a worker it re-enters itself on the UI thread through a
        /// blocking Invoke. It then switches every input between the busy and idle states.
        /// </summary>
        private void EnableDisableButtons()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = delegate { EnableDisableButtons(); };
                Invoke(d);
            }
            else
            {
                if (_isDownloading || _isCreatingMovie)
                {
                    lblDownload.Visible = true;
                    // One label and bar serve both jobs; the text tells which one is running.
                    lblDownload.Text = _isDownloading ? "Downloading" : "Video processing";
                    pbDownload.Visible = true;
                    pbDownload.Value = 0;
                    tmrDownload.Enabled = true;
                    btnImage.Enabled = false;
                    btnPdf.Enabled = false;
                    btnMovie.Enabled = false;
                    btnPrint.Enabled = false;
                    btnEmail.Enabled = false;
                    ddlImageQuality.Enabled = false;
                    ddlPaperSize.Enabled = false;
                    btnClose.Text = "Cancel";

                    btnPreview.Enabled = false;
                }
                else
                {
                    // On return to idle the bar is left full and the timer stops, so the animation
                    // freezes at 100.
                    pbDownload.Value = 100;
                    tmrDownload.Enabled = false;
                    btnImage.Enabled = true;
                    btnPdf.Enabled = true;
                    btnMovie.Enabled = true;
                    btnPrint.Enabled = true;
                    btnEmail.Enabled = true;
                    ddlImageQuality.Enabled = true;
                    ddlPaperSize.Enabled = true;
                    btnClose.Text = "Close";

                    btnPreview.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Performs _selectedAction, using the current paper size, dpi and the two border spinners.
        /// Image, PDF, print and a PDF email finish by closing the form; movie work closes it later
        /// from its thread; preview leaves it open. The method is marshalled to the UI thread when
        /// called from the download worker.
        /// </summary>
        private void ActionProcess()
        {
            if (InvokeRequired)
            {
                MethodInvoker d = delegate { ActionProcess(); };
                Invoke(d);
            }
            else
            {
                // Border widths come straight from the spinners, which the designer limits to 0
                // through 2 in steps of 0.1.
                var leftRight = (float)seLeftRight.Value;
                var topBottom = (float)seTopBottom.Value;
                // The pages of an earlier print, preview or export are released first.
                if (_images != null) foreach (Image old in _images) old.Dispose();
                switch (_selectedAction)
                {
                    case ActionEnum.ConvertToImage:
                        {
                            // The filter order only sets the dialog choices; the output format is
                            // taken from the extension of the chosen name below.
                            sfdExport.Filter = "PNG files (*.png) | *.png |Bitmap files (*.bmp) | *.bmp |GIF files (*.gif) | *.gif |Icon files (*.ico) | *.ico |Jpeg files (*.jpg) | *.jpg |TIFF files (*.tiff) | *.tiff";
                            if (sfdExport.ShowDialog() == DialogResult.OK)
                            {
                                string pathName = sfdExport.FileName;
                                // A "{0}" slot is inserted before the extension for per-page
                                // numbering; for example "C:\out\card.png" becomes
                                // "C:\out\card{0}.png".
                                pathName = Path.GetFileNameWithoutExtension(pathName) + "{0}" + Path.GetExtension(pathName);
                                pathName = Path.Combine(Path.GetDirectoryName(sfdExport.FileName), pathName);
                                string fileNameExt = Path.GetExtension(pathName).Trim().ToLower();
                                // Bmp is the fallback when the extension matches none of the
                                // cases.
                                var imageFormat = ImageFormat.Bmp;
                                switch (fileNameExt)
                                {
                                    case ".bmp":
                                        imageFormat = ImageFormat.Bmp;
                                        break;
                                    case ".gif":
                                        imageFormat = ImageFormat.Gif;
                                        break;
                                    case ".ico":
                                        imageFormat = ImageFormat.Icon;
                                        break;
                                    case ".jpg":
                                    case ".jpeg":
                                        imageFormat = ImageFormat.Jpeg;
                                        break;
                                    case ".png":
                                        imageFormat = ImageFormat.Png;
                                        break;
                                    case ".tiff":
                                        imageFormat = ImageFormat.Tiff;
                                        break;
                                }

                                _images = Project.SaveToBmp(_selectedDpi, _selectedDpi, pathName, imageFormat, _selectedPaperSize, leftRight, topBottom);
                                try
                                {
                                    // With several pages "0" fills the slot ("card0.png"); with
                                    // one page the slot is emptied ("card.png"). A failure to open
                                    // the file is only logged.
                                    Process.Start(string.Format(pathName, _images.Length > 1 ? "0" : ""));
                                }
                                catch (Exception ex)
                                {
                                    Common.CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
                                }
                                Close();
                            }
                            break;
                        }
                    case ActionEnum.ConvertToPdf:
                        {
                            sfdExport.Filter = "PDF document (*.pdf) | *.pdf";
                            if (sfdExport.ShowDialog() == DialogResult.OK)
                            {
                                // The PDF goes straight to the chosen file, and then that file is
                                // opened, with failures only logged.
                                Project.SaveToPdf(_selectedDpi, _selectedDpi, sfdExport.FileName, _selectedPaperSize, leftRight, topBottom);
                                try
                                {
                                    Process.Start(sfdExport.FileName);
                                }
                                catch (Exception ex)
                                {
                                    Common.CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
                                }
                                Close();
                            }
                            break;
                        }
                    case ActionEnum.ConvertToMovie:
                        {
                            sfdExport.Filter = "Movie files (*.avi) | *.avi";
                            if (sfdExport.ShowDialog() == DialogResult.OK)
                            {
                                // Page files go to the data folder, one per sheet, using the same
                                // "{0}" pattern that CreateMovie_Threaded fills in.
                                // System.Drawing and ffmpeg open these natively, where a backslash is no separator.
                                var pathName = (Config.DataFolder + "\\Greeting_Ecard_Page{0}.jpg").Replace('\\', Path.DirectorySeparatorChar);
                                var fileNameExt = sfdExport.FileName;
                                // The dpi for movie frames comes from _videoDpis, not from
                                // _selectedDpi.
                                var dpi = _videoDpis[ddlImageQuality.SelectedIndex];
                                Project.SaveToPages(dpi, dpi, pathName, JPEG_IMAGE_QUALITY, _selectedPaperSize, leftRight, topBottom);
                                // The form stays open here; the movie thread closes it when
                                // encoding ends.
                                CreateMovie(pathName, fileNameExt, false);
                            }
                            break;
                        }
                    case ActionEnum.Print:
                        {
                            // A null path keeps the pages in memory only. _images feeds
                            // printDocument_PrintPage.
                            _images = Project.SaveToBmp(_selectedDpi, _selectedDpi, null, ImageFormat.Png, _selectedPaperSize, leftRight, topBottom);

                            var printDocument = new System.Drawing.Printing.PrintDocument();
                            printDocument.PrintPage += printDocument_PrintPage;
                            pdImage.Document = printDocument;

                            if (pdImage.ShowDialog() == DialogResult.OK)
                            {
                                // Restarts page numbering so a second print begins at the first
                                // image.
                                _pageIndex = 0;
                                printDocument.Print();
                                Close();
                            }
                            break;
                        }
                    case ActionEnum.Email:
                        {
                            // A project without music or sheet sound is mailed as a PDF; otherwise
                            // an AVI is built in the data folder and mailed from the movie thread.
                            if (!IsProjectContainsMusicOrSound())
                            {
                                var pathName = (Config.DataFolder + "\\Greeting_Ecard.pdf").Replace('\\', Path.DirectorySeparatorChar);
                                Project.SaveToPdf(_selectedDpi, _selectedDpi, pathName, _selectedPaperSize, leftRight, topBottom);
                                SendEmailWithAttachment(pathName);
                                Close();
                            }
                            else
                            {
                                var pageCardPathName = (Config.DataFolder + "\\Greeting_Ecard_Page{0}.jpg").Replace('\\', Path.DirectorySeparatorChar);
                                var resultFileName = (Config.DataFolder + "\\Greeting_Ecard.avi").Replace('\\', Path.DirectorySeparatorChar);
                                int dpi = _videoDpis[ddlImageQuality.SelectedIndex];
                                Project.SaveToPages(dpi, dpi, pageCardPathName, JPEG_IMAGE_QUALITY, _selectedPaperSize, leftRight, topBottom);

                                CreateMovie(pageCardPathName, resultFileName, true);
                            }
                            break;
                        }
                    // Renders low-resolution (50 dpi) PNGs to the data folder and opens the first
                    // one, leaving the form open for further changes.
                    case ActionEnum.Preview:
                        {
                            String pathName = (Config.DataFolder + "\\Greeting_Ecard_Preview{0}.png").Replace('\\', Path.DirectorySeparatorChar);
                            _images = Project.SaveToBmp(50, 50, pathName, ImageFormat.Png, _selectedPaperSize, leftRight, topBottom);

                            try
                            {
                                Process.Start(string.Format(pathName, _images.Length > 1 ? "0" : ""));
                            }
                            catch (Exception ex)
                            {
                                Common.CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Attaches the file and hands Config.EmailSubject and an empty body to the MAPI class's
        /// SendMailPopup.
        /// </summary>
        private void SendEmailWithAttachment(String filename)
        {
            var mapiMessage = new MAPI();
            mapiMessage.AddAttachment(filename);
            mapiMessage.SendMailPopup(Config.EmailSubject, "");
        }

        /// <summary>
        /// Set by the movie thread and kept so that Cancel can call Stop on it.
        /// </summary>
        private Processor _videoProcessor;

        /// <summary>
        /// Enters the busy state, then encodes on a background thread; the three values travel in
        /// one object array, unpacked by position in CreateMovie_Threaded.
        /// </summary>
        private void CreateMovie(string cardPageFileName, string resultVideoFileName, bool withAttachment)
        {
            _isCreatingMovie = true;
            EnableDisableButtons();
            _creatingMovieThread = new System.Threading.Thread(CreateMovie_Threaded);
            _creatingMovieThread.IsBackground = true;
            _creatingMovieThread.Start((new object[] { cardPageFileName, resultVideoFileName, withAttachment }));
        }

        /// <summary>
        /// Gathers the page files and their durations, encodes them with the music into the AVI,
        /// then mails or opens the result and closes the form. UI updates are marshalled with
        /// Invoke.
        /// </summary>
        private void CreateMovie_Threaded(object obj)
        {
            var cardPageFileName = (string)((object[])obj)[0];
            var resultVideoFileName = (string)((object[])obj)[1];
            var withAttachment = (bool)((object[])obj)[2];
            var images = new List<string>();
            var soundSeconds = new List<float>();
            var sound = new List<string>();

            // The counter advances for every sheet, skipped ones included, so file numbers follow
            // sheet position. If the second sheet is skipped, the files used are Page0, Page2,
            // Page3 and so on.
            int increment = -1;

            foreach (int sheetItem in Enum.GetValues(typeof(SheetEnum)))
            {
                increment++;
                // Invitation cards leave out Inside1 and Back.
                if (Project.Instance.IsInvitationCard &&
                    (sheetItem == (int)SheetEnum.Inside1 || sheetItem == (int)SheetEnum.Back))
                    continue;
                // Blank sheets are dropped, except Inside1, which is kept even when blank.
                if (Project.Instance.Sheets[sheetItem].IsBlank && sheetItem != (int)SheetEnum.Inside1)
                    continue;

                // The page file name is built with the same numbering that SaveToPages was given
                // through the "{0}" pattern.
                images.Add(String.Format(cardPageFileName, increment));
                sound.Add(Project.Instance.Sheets[sheetItem].SoundPath);
                // A sheet's own sound length sets how long its page is shown; a value of 0 falls
                // back to the configured default.
                if (Project.Instance.Sheets[sheetItem].SoundSeconds != 0)
                    soundSeconds.Add((float)Project.Instance.Sheets[sheetItem].SoundSeconds);
                else
                    soundSeconds.Add(Config.PageDefaultAviLenght); //default page length, if the page has no sound
            }
            // With no pages there is nothing to encode, so the thread ends here, idle again.
            if (images.Count < 1)
            {
                _isCreatingMovie = false;
                EnableDisableButtons();
                return;
            }

            // When background music exists, the last page is stretched so the pages together last
            // at least as long as the music.
            if (!String.IsNullOrEmpty(Project.Instance.MusicPath))
            {
                var f = TagLib.File.Create(Project.Instance.MusicPath);
                var secondsMusic = (float)f.Properties.Duration.TotalMilliseconds / 1000f;

                var secondsMusicLeft = secondsMusic;
                // This subtracts every page length but the last. For example, 30 s of music over
                // pages of 5, 5 and 5 s leaves 20 s, so the last page becomes max(5, 20) = 20 and
                // the total is 30 s. Shorter music leaves the pages unchanged.
                for (int i = 0; i < soundSeconds.Count - 1; i++)
                {
                    secondsMusicLeft -= soundSeconds[i];
                }
                soundSeconds[soundSeconds.Count - 1] = Math.Max(soundSeconds[soundSeconds.Count - 1], secondsMusicLeft);
            }

            VideoQuiality quality;
            // Uses the same index as the dpi lists. Any other index falls back to Poor.
            switch (ddlImageQuality.SelectedIndex)
            {
                case 0:
                    quality = VideoQuiality.Poor;
                    break;
                case 1:
                    quality = VideoQuiality.Low;
                    break;
                case 2:
                    quality = VideoQuiality.Medium;
                    break;
                case 3:
                    quality = VideoQuiality.Hi;
                    break;
                default:
                    quality = VideoQuiality.Poor;
                    break;
            }
            Size size;
            // The frame size is read from the first page file; disposing the bitmap at once
            // releases that file before the encoder opens it.
            using (var pic = new Bitmap(images[0]))
            {
                size = pic.Size;
            }
            // The page, length and sound arrays are parallel, one entry per kept sheet, in sheet
            // order.
            _videoProcessor = new Processor(images.ToArray(), quality, size, soundSeconds.ToArray(), sound.ToArray(), Project.Instance.MusicPath, resultVideoFileName);
            _videoProcessor.Start();
            // The busy state clears once Start returns, before the result is mailed or opened.
            _isCreatingMovie = false;
            EnableDisableButtons();

            // In the email flow the finished AVI is attached on the UI thread; otherwise it is
            // opened, with failures only logged.
            if (withAttachment)
            {
                if (InvokeRequired)
                {
                    MethodInvoker d = delegate { SendEmailWithAttachment(resultVideoFileName); };
                    Invoke(d);
                }
                else
                {
                    SendEmailWithAttachment(resultVideoFileName);
                }
            }
            else
            {
                try
                {
                    Process.Start(resultVideoFileName);
                }
                catch (Exception ex)
                {
                    Common.CLogger.WriteLog(ELogLevel.INFO, ex.ToString());
                }
            }

            // The form is closed on the UI thread, whichever branch ran.
            if (InvokeRequired)
            {
                MethodInvoker d = delegate { Close(); };
                Invoke(d);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Next entry of _images to print; reset to 0 before each print job.
        /// </summary>
        private int _pageIndex = 0;
        void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page image is drawn at the top-left of the printed page, at its size in
            // hundredths of an inch (the printer's unit; libgdiplus would take each pixel for one).
            // Printing continues until every image in _images has been used.
            Image page = _images[_pageIndex];
            e.Graphics.DrawImage(page, 0, 0, page.Width * 100f / page.HorizontalResolution, page.Height * 100f / page.VerticalResolution);
            _pageIndex++;
            e.HasMorePages = _pageIndex < _images.Length;
        }

        /// <summary>
        /// Check if the project has music or any sheet has a sound
        /// </summary>
        private bool IsProjectContainsMusicOrSound()
        {
            // Background music alone is enough; otherwise any sheet with a sound path counts.
            if (!String.IsNullOrEmpty(Project.Instance.MusicPath))
            {
                return true;
            }
            else
            {
                foreach (Sheet sheet in Project.Instance.Sheets)
                {
                    if (!String.IsNullOrEmpty(sheet.SoundPath))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Skips the download prompt and the quality setting, since preview always renders at 50
        /// dpi.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            if (_isDownloading || _isCreatingMovie) return;
            _selectedAction = ActionEnum.Preview;
            ActionProcess();
        }
    }
}
