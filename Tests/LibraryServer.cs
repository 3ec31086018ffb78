using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// The image-library stand-in (stubs/image_library_server.py) for tests that reach the server:
    /// started on the port unless a server already answers there, stopped at Dispose. Used as a
    /// class fixture or in a using block.
    /// </summary>
    public sealed class LibraryServer : IDisposable
    {
        /// <summary>The folder the stand-in serves by default, ending with a separator.</summary>
        public static readonly string Folder = Path.Combine(FindRoot(), "stubs", "library") + Path.DirectorySeparatorChar;

        private readonly Process _process;

        public LibraryServer() : this(Folder, 8765)
        {
        }

        internal LibraryServer(string folder, int port)
        {
            if (Answers(port))
                return;
            _process = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" \"{1}\" {2}", Path.Combine(FindRoot(), "stubs", "image_library_server.py"), folder, port)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !Answers(port); i++)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            if (_process == null)
                return;
            _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }

        private static bool Answers(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>The checkout holding the test assembly's build folder.</summary>
        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "image_library_server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
