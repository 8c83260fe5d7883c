using System;
using System.IO;
using System.Net;
using System.Text;

namespace WelreTix
{
    public static class HttpWeb
    {
        /// <summary>
        /// Synchronous GET of a full URL (callers run on worker threads); returns the body as
        /// UTF-8 text, or "" on any failure, never null.
        /// </summary>
        public static string HttpGet(string url)
        {
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                webRequest.Timeout = 30000;
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
                using (StreamReader sr = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
