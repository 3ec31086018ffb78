/*
 * Loads application-wide settings once, in a static constructor that runs before any Config field
 * is first read. Folder paths come from the Windows Forms application locations, most other values
 * from appSettings, and a few are fixed strings. The library URL is then normalised and split into
 * a site root and a directory. Every field is public static, so any code can read or overwrite
 * them after loading.
 */
using System;
using System.Configuration;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    public enum ELogLevel
    {
        DEBUG = 1,
        ERROR = 2,
        FATAL = 3,
        INFO = 4,
        WARN = 5
    }

    public enum ImageQualityEnum
    {
        Thumbnail = 1,
        Preview = 2,
        Regular = 3,
        HiQuality = 4,
    }

	public class Config
	{
		static Config()
		{
			// Each of the three folder paths ends with a backslash, so callers can append file
			// names directly.
			DataFolder = Application.CommonAppDataPath + @"\";
			FilesFolder = Application.CommonAppDataPath + @"\Files\";
            AppImagesFolder = Application.StartupPath + @"\Images\";
            

            DefaultProject = ConfigurationSettings.AppSettings[ "DefaultProject" ];
            DummyTemplateProject = ConfigurationSettings.AppSettings[ "DummyTemplateProject" ];
            ImageLibraryUrl = ConfigurationSettings.AppSettings[ "ImageLibraryUrl" ];
            // Here and in the Parse calls below, a missing or malformed setting throws. Thrown
            // from a static constructor, that error surfaces as TypeInitializationException on
            // every later access to Config.
            ImageLibraryEncoding = Encoding.GetEncoding( ConfigurationSettings.AppSettings[ "ImageLibraryEncoding" ] );
            EmailSubject = ConfigurationSettings.AppSettings[ "EmailSubject" ];

            DownloadNewTimeout = Int32.Parse( ConfigurationSettings.AppSettings[ "DownloadNewTimeout" ] );
            BuyNowUrl = "http://www.cardstudio.example/purchase";
            FaqUrl = "http://www.cardstudio.example/faq";
            ApplicationVersion = "1.5.0";
            ActivateUrl = "http://www.cardstudio.example/activate.php?cdkey={0}&cpuid={1}";
            
            PageDefaultAviLenght = Int32.Parse( ConfigurationSettings.AppSettings[ "PageDefaultAviLenght" ] );
            ShowErrorAsMessageBox = bool.Parse( ConfigurationSettings.AppSettings[ "ShowErrorAsMessageBox" ] );

            ReplicationTimeout   = 0;

            // Backslashes become slashes, so a setting written with either separator splits the
            // same way and parses as a URI.
            ImageLibraryUrl = ImageLibraryUrl.Replace( '\\', '/' );
            string[] s = ImageLibraryUrl.Split( '/' );
            ImageLibrarySite = s[0] + "/" + s[1] + "/" + s[2] + "/";
            // LocalPath is the part after the host; trimming separators turns /lib/img/ into
            // lib/img.
            ImageLibraryDirectory = new Uri( ImageLibraryUrl ).LocalPath.Trim( '/', '\\' );
		}

        public static String DataFolder;
        public static String FilesFolder;
        public static String AppImagesFolder;

        public static String DefaultProject;
        public static String DummyTemplateProject;

        public static String ImageLibraryUrl;
        public static String ImageLibrarySite;
        public static String ImageLibraryDirectory;
        public static Encoding ImageLibraryEncoding;
        
        public static String EmailSubject;

        public static int DownloadNewTimeout;
        public static String BuyNowUrl;
        public static String FaqUrl;
        public static String ApplicationVersion;
        public static String ActivateUrl;

        public static int PageDefaultAviLenght;
        public static bool ShowErrorAsMessageBox;
        public static int ReplicationTimeout;


	}
}
