using System.IO;
using System.Net;
using System.Text;

namespace Common
{
    public class HttpRequestHelper
    {
        /// <summary>
        /// Sends the request and returns the response body decoded with encoding.
        /// </summary>
        public static string Request(string url, Encoding encoding, string method, string data)
        {
            HttpWebRequest req = GetRequest(url, method, data);
            using (WebResponse resp = req.GetResponse())
            using (Stream stream = resp.GetResponseStream())
            {
                return encoding.GetString(ReadStream(stream));
            }
        }

        /// <summary>
        /// Builds the request.
        /// </summary>
        public static HttpWebRequest GetRequest(string url, string method, string data)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            return req;
        }

        /// <summary>
        /// Reads the stream to its end.
        /// </summary>
        public static byte[] ReadStream(Stream stream)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
