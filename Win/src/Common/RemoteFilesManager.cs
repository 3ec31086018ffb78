/*
 * Mirrors a remote image library into the local data folder by crawling HTML directory listings
 * over HTTP. Run decides whether a check is due and starts Run_Threaded on a background thread,
 * which crawls the thumbnail and template folders through ListItems. ListItems pulls the links out
 * of each listing page and passes every link after the first to GetItem, recursing into entries
 * the server returns as HTML. GetItem requests each entry, treats HTML responses as folders, and
 * writes other responses under Config.DataFolder when the local copy is missing or older. Progress
 * is shared through static properties that a UI can read while the crawl runs.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace Common
{
    public class RemoteFilesManager
    {
        /// <summary>
        /// Raised at the end of Run_Threaded, only for runs where NotifyUser was set; the sender is
        /// null.
        /// </summary>
        public static event EventHandler DownloadCompleted;

        public static bool IsDownloading { get; private set; }

        /// <summary>
        /// Read and then reset to false by Run_Threaded, so it must be set again before each run
        /// that should show a result message.
        /// </summary>
        public static bool NotifyUser { get; set; }

        /// <summary>
        /// Reset at the start of each run and incremented only after a file write succeeds.
        /// </summary>
        public static int DownloadFilesCount { get; private set; }

        /// <summary>
        /// Set by GetItem to the item URL with backslashes turned into slashes, and cleared when a
        /// run ends.
        /// </summary>
        public static string CurrentDownloadingUrl { get; private set; }

        public static string LastDownloadedFilePath { get; private set; }

        public static void Run(bool isManual)
        {
            if (Context.License.IsTrial)
                return; //no downloads for trial version
            
            // Automatic runs wait until LastDownloadDate plus Config.DownloadNewTimeout days has
            // passed; with a last download on the 1st and a timeout of 7, every automatic run is
            // skipped until the 8th. Manual runs ignore this check.
            if (!isManual && Win.Properties.Settings.Default.LastDownloadDate.AddDays(Config.DownloadNewTimeout) > DateTime.Now)
                return; //still not time            


            Thread runThread = new Thread(Run_Threaded);
            // A background thread does not keep the process alive if the application exits during
            // a crawl.
            runThread.IsBackground = true;
            runThread.Start();
        }
        private static void Run_Threaded()
        {
            // Keeps a second crawl from starting while one is in progress.
            if (IsDownloading)
                return;

            IsDownloading = true;
            DownloadFilesCount = 0;
            ListItems(Config.ImageLibraryDirectory + "/" + ImageQualityEnum.Thumbnail + "/");
            ListItems(Config.ImageLibraryDirectory + "/Templates/");
            
            
            // The date is recorded even when the listings failed, because ListItems logs its
            // errors instead of throwing them.
            Win.Properties.Settings.Default.LastDownloadDate = DateTime.Now;
            try
            {
                Win.Properties.Settings.Default.Save();
            }
            catch(Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while saving Settings\n {0}", ex.ToString()));                
            }

            if(NotifyUser)
            {
                if(DownloadFilesCount > 0)
                    MessageBox.Show(string.Format("{0} files were successfully downloaded.", DownloadFilesCount), "Check For Updates");
                else
                    MessageBox.Show("No new images or templates were found.", "Check For Updates");
            }

            IsDownloading = false;
            if (DownloadCompleted != null & NotifyUser)
                DownloadCompleted(null, EventArgs.Empty);
            NotifyUser = false;
            CurrentDownloadingUrl = "";         
         }
        private static List<RemoteItem> ListItems(string path)
        {
            string source = Config.ImageLibrarySite + path; 
            List<RemoteItem> result = new List<RemoteItem>();            
            try
            {                
                string listing = HttpRequestHelper.Request(source, Config.ImageLibraryEncoding, "GET", null);

                // Collects every anchor element, ignoring case and matching across line breaks.
                MatchCollection mc = Regex.Matches(listing, "(<A.*?>.*?</a>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                int i = 0;
                foreach (Match m in mc)
                {
                    string itemLine = m.Groups[1].Value;
                    RemoteItem item = new RemoteItem();
                    Match hr = Regex.Match(itemLine, "hRef=\\\"(.*?)\\\"", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (hr.Success)
                    {                        
                        // Trailing slashes are removed, so a folder link ends in its name and the
                        // recursive listing builds its URL from that.
                        string itemPath = hr.Groups[1].Value.TrimEnd('\\','/');

                        if (!(itemPath.StartsWith("\\") || itemPath.StartsWith("/")))
                        {
                            // A relative link is resolved against the path of the listing page
                            // being read.
                            itemPath = Path.Combine(new Uri(source).AbsolutePath, itemPath);
                        }
                        // The leading separator is removed so the path is appended directly after
                        // Config.ImageLibrarySite.
                        itemPath = itemPath.TrimStart('\\', '/');
                        // The first link in each listing is counted but never fetched.
                        if (i > 0)
                        {
                            item = GetItem(itemPath);
                            result.Add(item);


                            // GetItem returns null on failure; null entries stay in the result but
                            // are not recursed into.
                            if (item != null && item.IsFolder)
                                result.AddRange(ListItems(item.Path));
                        }

                        i++;
                    }

                }
            }
            catch(Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
            }
            return result;
        }
        private static RemoteItem GetItem(string path)
        {
            // Pauses for Config.ReplicationTimeout before every request, so a crawl takes at least
            // that delay times the number of entries.
            Thread.Sleep(Config.ReplicationTimeout);

            string url = Config.ImageLibrarySite + path;
            string name = Path.GetFileName(path);            
            DateTime dt;
            bool isFolder = false;
            long size;

            try
            {
                CurrentDownloadingUrl = url.Replace('\\', '/');
                HttpWebRequest req = HttpRequestHelper.GetRequest(url, "GET", null);                

                using (WebResponse resp = req.GetResponse())
                {
                    // If the header is missing or cannot be parsed, dt stays DateTime.MinValue, so
                    // an existing local file never counts as older and only missing files are
                    // downloaded.
                    DateTime.TryParse(resp.Headers["Last-Modified"], out dt);
                    // A listing is recognised by an HTML content type, and anything else is
                    // handled as a file.
                    isFolder = resp.ContentType.ToLower().StartsWith("text/html");
                    size = resp.ContentLength;                   
                    if (!isFolder)
                    {
                        string localPath = Config.DataFolder + HttpUtility.UrlDecode(path);

                        // Checked after URL-decoding, so encoded .. segments that resolve outside
                        // the data folder are caught; such an item is returned but not written.
                        if (!IsInsideFolder(localPath, Config.DataFolder))
                        {
                            CLogger.WriteLog(ELogLevel.ERROR, string.Format("Remote item path is outside the data folder: {0}", path));
                            return new RemoteItem(name, path, dt, isFolder, size);
                        }

                        bool download = !File.Exists(localPath) || File.GetLastWriteTime(localPath) < dt;                        

                        if (download)
                        {
                            using (Stream stream = resp.GetResponseStream())
                            {
                                string dirName = new FileInfo(localPath).DirectoryName;
                                try
                                {
                                    // If creating the directory fails, the error is logged and the
                                    // write below is still attempted, which then fails and is
                                    // logged as well.
                                    if (!Directory.Exists(dirName))
                                        Directory.CreateDirectory(dirName);
                                }
                                catch(Exception ex)
                                {
                                    CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
                                }

                                try
                                {
                                    // Set before writing, so it names the last attempted file even
                                    // if the write fails.
                                    LastDownloadedFilePath = localPath;
                                    File.WriteAllBytes(localPath, HttpRequestHelper.ReadStream(stream));
                                    // Only a file written counts as downloaded.
                                    DownloadFilesCount++;
                                }
                                catch(Exception ex)
                                {
                                    CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
                                }
                            }
                        }
                    }
                    return new RemoteItem(name, path, dt, isFolder, size);
                }
            }
            catch(Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
            }
            // Reached only when the request or the response handling threw.
            return null;            
        }       

        private static bool IsInsideFolder(string filePath, string folder)
        {
            // A null or empty folder means the current directory. The trailing separator stops a
            // sibling folder with the same prefix from matching: with base C:\Data\,
            // C:\Data2\x.jpg fails while C:\Data\x.jpg passes.
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(filePath);
            // Both paths are full, so any .. segments are already resolved, and the comparison
            // ignores case.
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        
    }

    public class RemoteItem
    {
        public string Name;
        public string Path;
        public DateTime DateModified;
        public bool IsFolder;
        public long Size;

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        public RemoteItem() { }
        public RemoteItem(string name, string path, DateTime dateModified, bool isFolder, long size)
        {
            // Name and Path are stored URL-decoded, so a%20b.jpg becomes a b.jpg.
            Name = HttpUtility.UrlDecode(name);
            Path = HttpUtility.UrlDecode(path);
            DateModified = dateModified;
            IsFolder = isFolder;
            Size = size;
        }
    }
}
