/*
 * Runs the image-library update, the blacklist check and serial entry against a local library
 * server shared as a class fixture on port 8765. The constructor saves the settings and static
 * configuration each test changes and points the data folder at a fresh temporary folder. It also
 * sets the last download date far in the past, so the first update is due. Dispose writes every
 * saved value back, persists the settings, and deletes the temporary tree. Forms are driven
 * through MainFormRunner, which answers message boxes and pumps messages until background work
 * finishes.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using DataContract;
using DevExpress.XtraEditors;
using Win.Presentation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The image library, updates, blacklist and serial. Each test runs as a registered copy by its
    /// own call (the licence stand-in refuses every serial) with a fresh data folder.
    /// </summary>
    public class LibraryTests : IClassFixture<LibraryServer>, IDisposable
    {
        /// <summary>
        /// Both settings objects are the Default instances of classes looked up by name through
        /// reflection, in the assembly of the type given.
        /// </summary>
        private readonly ApplicationSettingsBase _win = Settings(typeof(MainForm), "Win.Properties.Settings");
        private readonly ApplicationSettingsBase _lib = Settings(typeof(Context), "Common.Settings1");
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own root. The trailing
        /// separator lets the paths below be joined by plain concatenation.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "card-editor-library-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
        /// <summary>
        /// These values are captured before the constructor body changes them, so that Dispose can
        /// restore the static state the other tests rely on.
        /// </summary>
        private readonly string _dataFolder = Config.DataFolder, _filesFolder = Config.FilesFolder, _site = Config.ImageLibrarySite;
        private readonly object _lastDownloadDate, _sn, _serial;
        private readonly int _serialId = Context.License.UserSerialId;
        private readonly bool _isTrial = Context.License.IsTrial;

        public LibraryTests()
        {
            _lastDownloadDate = _win["LastDownloadDate"];
            _sn = _lib["sn"];
            _serial = _lib["serial"];
            Context.License.IsTrial = false;
            Config.DataFolder = _root + "data" + Path.DirectorySeparatorChar;
            Config.FilesFolder = Config.DataFolder + "Files" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Config.DataFolder);
            // A long-past date puts the last download well beyond any timeout, so an update run at
            // start fetches.
            _win["LastDownloadDate"] = new DateTime(2000, 1, 1);
        }

        public void Dispose()
        {
            _win["LastDownloadDate"] = _lastDownloadDate;
            // The settings are saved after restoring because tests such as the serial and
            // blacklist ones persist their changes, which a later start would otherwise read.
            _win.Save();
            _lib["sn"] = _sn;
            _lib["serial"] = _serial;
            _lib.Save();
            Context.License.UserSerialId = _serialId;
            Context.License.IsTrial = _isTrial;
            Config.DataFolder = _dataFolder;
            Config.FilesFolder = _filesFolder;
            Config.ImageLibrarySite = _site;
            // The recursive delete also removes any site folder a test built under the root.
            Directory.Delete(_root, true);
        }

        [Fact]
        public void UpdateAtStartFetchesThumbnailsAndTemplatesOncePerTimeout()
        {
            RunUpdate(false);

            // The expected list holds each server file under Thumbnail and Templates as a path
            // relative to the served folder, such as one beginning "Files/Thumbnail". The
            // downloaded files, taken relative to the data folder, must match it exactly, so the
            // layout is kept as well as the names.
            string[] library = new[] { "Thumbnail", "Templates" }
                .SelectMany(folder => Directory.GetFiles(LibraryServer.Folder + "Files/" + folder, "*", SearchOption.AllDirectories))
                .Select(file => file.Substring(LibraryServer.Folder.Length)).OrderBy(f => f).ToArray();
            Assert.Equal(library, Directory.GetFiles(Config.FilesFolder, "*", SearchOption.AllDirectories)
                .Select(file => file.Substring(Config.DataFolder.Length)).OrderBy(f => f));
            // The date must have been set by this run, within the last minute.
            Assert.True(DateTime.Now - (DateTime)_win["LastDownloadDate"] < TimeSpan.FromMinutes(1));

            // A start before the timeout fetches nothing.
            File.Delete(Config.DataFolder + library[0]);
            // A start run is not waited on through RunUpdate, because the date does not change
            // when nothing is fetched; the fixed one-second pause stands in for it.
            RemoteFilesManager.Run(false);
            Thread.Sleep(1000);
            Assert.False(File.Exists(Config.DataFolder + library[0]));
        }

        [Fact]
        public void LinkLeavingTheDataFolderIsRefusedAndLogged()
        {
            // The listing holds one link to the site root and one whose path climbs two levels out
            // of Files. The target file exists in the site root, so only the path check can stop
            // the download.
            string site = _root + "site/";
            Directory.CreateDirectory(site + "Files/Thumbnail");
            File.WriteAllText(site + "Files/Thumbnail/list.html", "<a href=\"/\">up</a> <a href=\"/Files/../../outside.png\">x</a>");
            File.WriteAllText(site + "outside.png", "x");
            // The second server on its own port serves only this folder and is stopped when the
            // block ends.
            using (new LibraryServer(site, 8766))
            {
                Config.ImageLibrarySite = "http://127.0.0.1:8766/";
                RunUpdate(true);
            }

            // Resolved from the data folder (root plus "data"), Files/../../outside.png would land
            // at root plus outside.png, which must not exist.
            Assert.False(File.Exists(_root + "outside.png"));
            Assert.Contains("outside the data folder: Files/../../outside.png", File.ReadAllText(Config.DataFolder + "log.txt"));
        }

        [Fact]
        public void CheckForUpdatesFetchesAtOnceThenFindsNothingNew()
        {
            int libraryFiles = new[] { "Thumbnail", "Templates" }
                .Sum(folder => Directory.GetFiles(LibraryServer.Folder + "Files/" + folder, "*", SearchOption.AllDirectories).Length);

            // The count is the one the closing message gives.
            Assert.Equal(libraryFiles, CheckForUpdates());
            // The second run starts right after the first, so every file is already present and
            // the count is 0.
            Assert.Equal(0, CheckForUpdates());
        }

        [Fact]
        public void BlacklistedSerialTurnsTheCopyTrialAndIsRememberedAtTheNextStart()
        {
            Context.License.UserSerialId = 1001; // listed in the stand-in's a.txt
            // The handler runs on a real main form created with a card format, reached by its
            // private name through reflection.
            using (MainForm form = MainFormRunner.Create(BackgroundFormatEnum.HalfFoldTall))
            {
                MainFormRunner.Call(form, "CheckIsInBlackList");
                // WaitFor pumps messages for up to 500 rounds of 20 ms, about 10 seconds, before
                // asserting.
                MainFormRunner.WaitFor(() => Context.License.IsTrial);
            }

            // The settings as the next start reads them.
            MainFormRunner.WaitFor(() => (string)((ApplicationSettingsBase)Activator.CreateInstance(_lib.GetType(), true))["sn"] == "A");
        }

        [Fact]
        public void EnteredSerialIsStoredAndRefusedAtTheNextStart()
        {
            // The OK answer closes the message box the handler opens, so the modal call returns
            // inside the using block.
            using (RegistrationForm form = new RegistrationForm())
            using (MainFormRunner.Answer(DialogResult.OK))
            {
                // The surrounding spaces check that the stored serial is trimmed.
                MainFormRunner.Field<TextEdit>(form, "txtSerial").Text = " 2001-ABCD ";
                MainFormRunner.Call(form, "btnOk_Click", null, EventArgs.Empty);
            }

            // Reloading rereads what was saved, so the assertion sees the stored value rather than
            // the one still in memory.
            _lib.Reload();
            Assert.Equal("2001-ABCD", Context.License.UserSerial);
        }

        private void RunUpdate(bool isManual)
        {
            // The time is taken before starting, so a run that finishes at once still meets the
            // condition. Waiting on IsDownloading as well keeps the test from going on while files
            // are still arriving.
            DateTime before = DateTime.Now;
            RemoteFilesManager.Run(isManual);
            MainFormRunner.WaitFor(() => (DateTime)_win["LastDownloadDate"] >= before && !RemoteFilesManager.IsDownloading);
        }

        /// <summary>
        /// Help > Check for Updates: the form runs the update and closes on DownloadCompleted, after
        /// its message box is answered.
        /// </summary>
        private static int CheckForUpdates()
        {
            // The answering timer is started before the form exists, so it is already running when
            // the message box appears. Being the outer using, it is disposed after the form.
            using (MainFormRunner.Answer(DialogResult.OK))
            using (CheckForUpdatesForm form = new CheckForUpdatesForm())
            {
                form.Show();
                MainFormRunner.WaitFor(() => !form.Visible);
            }
            // The count is read after the form has closed, when the update that closes it has
            // completed.
            return RemoteFilesManager.DownloadFilesCount;
        }

        private static ApplicationSettingsBase Settings(Type typeInAssembly, string name)
        {
            // A settings class name that cannot be found makes GetType return null, and the
            // chained call then throws.
            return (ApplicationSettingsBase)typeInAssembly.Assembly.GetType(name).GetProperty("Default").GetValue(null);
        }
    }
}
