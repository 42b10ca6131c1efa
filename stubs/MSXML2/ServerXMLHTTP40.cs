// Stand-in for the COM class MSXML2.ServerXMLHTTP40 (Microsoft XML, server-side HTTP requests),
// which has no COM here: the same calls made with System.Net.HttpWebRequest. send waits for the
// reply, so waitForResponse finds it already there.
using System.IO;
using System.Net;
using System.Text;

namespace MSXML2
{
    public interface ServerXMLHTTP40
    {
        void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword);
        void setRequestHeader(string bstrHeader, string bstrValue);
        void send(object varBody);
        bool waitForResponse(object timeoutInSeconds);
        string responseText { get; }
    }

    public class ServerXMLHTTP40Class : ServerXMLHTTP40
    {
        HttpWebRequest request;
        string text;

        /// <summary>
        /// varAsync is ignored and send always blocks until the reply is read, unlike MSXML, where
        /// an asynchronous open lets send return at once.
        /// </summary>
        public void open(string bstrMethod, string bstrUrl, object varAsync, object bstrUser, object bstrPassword)
        {
            request = (HttpWebRequest)WebRequest.Create(bstrUrl);
            request.Method = bstrMethod;
            string user = bstrUser as string;
            if (!string.IsNullOrEmpty(user))
                request.Credentials = new NetworkCredential(user, bstrPassword as string);
            text = null;
        }

        public void setRequestHeader(string bstrHeader, string bstrValue)
        {
            switch (bstrHeader.ToLowerInvariant())
            {
                case "content-type": request.ContentType = bstrValue; break;
                case "accept": request.Accept = bstrValue; break;
                case "user-agent": request.UserAgent = bstrValue; break;
                case "referer": request.Referer = bstrValue; break;
                default: request.Headers[bstrHeader] = bstrValue; break;
            }
        }

        public void send(object varBody)
        {
            byte[] body = varBody as byte[] ?? (varBody != null ? Encoding.UTF8.GetBytes(varBody.ToString()) : null);
            if (body != null && body.Length > 0)
            {
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // An HTTP error status still has a reply to read, as with the COM class.
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            {
                Encoding encoding = Encoding.UTF8;
                if (!string.IsNullOrEmpty(response.CharacterSet))
                {
                    try { encoding = Encoding.GetEncoding(response.CharacterSet); }
                    catch (System.ArgumentException) { }
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                    text = reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The timeout is ignored, since send has already waited.
        /// </summary>
        public bool waitForResponse(object timeoutInSeconds)
        {
            return text != null;
        }

        public string responseText
        {
            get { return text ?? string.Empty; }
        }
    }
}
