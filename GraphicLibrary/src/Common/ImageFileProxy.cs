using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace Common
{
    /// <summary>
    /// Finds a library picture at the quality asked for. Library pictures lie in
    /// Files\&lt;quality&gt;\...; the same path under another quality folder is the same picture,
    /// fetched from the image library when no local copy exists.
    /// </summary>
    public class ImageFileProxy
    {
        /// <summary>
        /// The local file of the picture at that quality, downloaded first when missing; the path
        /// given when it is no library file or the download fails. Either comes in this system's
        /// separators, as the picture loader (libgdiplus under Mono) reads no '\' in a path.
        /// </summary>
        public static string LoadBestQuality(string path, ImageQualityEnum quality)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            string libraryPath = GetLibraryPath(path);
            if (libraryPath == null)
                return path;
            string localPath = GetLocalPath(libraryPath, quality);
            if (File.Exists(localPath))
                return localPath;
            try
            {
                HttpWebRequest req = HttpRequestHelper.GetRequest(GetUrl(libraryPath, quality), "GET", null);
                using (WebResponse resp = req.GetResponse())
                using (Stream stream = resp.GetResponseStream())
                {
                    byte[] bytes = HttpRequestHelper.ReadStream(stream);
                    Directory.CreateDirectory(new FileInfo(localPath).DirectoryName);
                    File.WriteAllBytes(localPath, bytes);
                }
                return localPath;
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while downloading file: {0}\n{1}", localPath, ex.ToString()));
            }
            return path;
        }

        /// <summary>
        /// The bytes LoadBestQuality would download: 0 for a local or non-library file.
        /// </summary>
        public static long GetDownloadFileSize(string path, ImageQualityEnum quality)
        {
            string libraryPath = GetLibraryPath(path);
            if (libraryPath == null || File.Exists(GetLocalPath(libraryPath, quality)))
                return 0;
            try
            {
                HttpWebRequest req = HttpRequestHelper.GetRequest(GetUrl(libraryPath, quality), "HEAD", null);
                using (WebResponse resp = req.GetResponse())
                {
                    return resp.ContentLength;
                }
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Loads the picture at that quality; null for no path or a file that cannot be read.
        /// </summary>
        internal static Bitmap LoadBitmap(string path, ImageQualityEnum quality)
        {
            if (String.IsNullOrEmpty(path))
                return null;
            try
            {
                return new Bitmap(LoadBestQuality(path, quality));
            }
            catch (Exception ex)
            {
                CLogger.WriteLog(ELogLevel.ERROR, string.Format("Error while loading file: {0}\n{1}", path, ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// The part of path after Files\&lt;quality&gt;\, or null when path is no library file.
        /// </summary>
        private static string GetLibraryPath(string path)
        {
            // Both separators occur in these paths, so they are compared as '/'.
            string filesFolder = Config.FilesFolder.Replace('\\', '/');
            string file = path.Replace('\\', '/');
            if (!file.StartsWith(filesFolder, StringComparison.OrdinalIgnoreCase))
                return null;
            int slash = file.IndexOf('/', filesFolder.Length);
            if (slash < 0 || !Enum.IsDefined(typeof(ImageQualityEnum), file.Substring(filesFolder.Length, slash - filesFolder.Length)))
                return null;
            return path.Substring(slash + 1);
        }

        private static string GetLocalPath(string libraryPath, ImageQualityEnum quality)
        {
            // System.Drawing under Mono opens files natively, where a backslash is no separator.
            return (Config.FilesFolder + quality + "\\" + libraryPath).Replace('\\', Path.DirectorySeparatorChar);
        }

        private static string GetUrl(string libraryPath, ImageQualityEnum quality)
        {
            return Config.ImageLibrarySite + Config.ImageLibraryDirectory + "/" + quality + "/" + libraryPath.Replace('\\', '/');
        }
    }
}
