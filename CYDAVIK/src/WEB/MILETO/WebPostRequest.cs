/*
 * Posts form-encoded fields to a URL and returns the reply body as text. GetResponse builds the
 * body from the POST list, sends it on a new request to its URL argument, and reads the whole
 * reply as UTF-8. The request made by the constructor only has its content type set.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace CYDAVIK.WEB.MILETO
{
    /// <summary>
    /// Cílem je vytvořit programu DLL jehož cílem je odesílat data na server,
    /// a přijímat odpověď,
    /// </summary>
    public class WebPostRequest
    {

        private WebRequest theRequest;
        private HttpWebResponse theResponse;

        public WebPostRequest()
        {
        }

        public WebPostRequest(String url)
        {
            theRequest = WebRequest.Create(url);
            theRequest.Method = "POST";
        }


        public String GetResponse(POSTs POSTData, String URL)
        {
            try
            {

                // With the parameterless constructor theRequest is null, so this line throws, and
                // GetResponse logs the error and returns an empty string.
                theRequest.ContentType = "application/x-www-form-urlencoded";

                string postdata = "";
                foreach (POST p in POSTData)
                {
                    // Names are written as given and only values are URL-encoded, as in
                    // SQL_QUERY=select+1&TYPE_QUERY=SQLQuery; the trailing "&" is trimmed after
                    // the loop.
                    postdata += String.Format("{0}={1}&", p.ID_HTML, HttpUtility.UrlEncode(p.Value));
                }
                postdata = postdata.TrimEnd('&');

                WebRequest req = WebRequest.Create(URL);
                // A null proxy sends the request straight to the server, ignoring any system proxy
                // settings.
                req.Proxy = null;
                req.Method = "POST";



                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(postdata);

                req.ContentType = "application/x-www-form-urlencoded";
                // ContentLength has to be set before the request stream is opened.
                req.ContentLength = bytes.Length;

                System.IO.Stream os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length); //Push data to the server
                os.Close();

                System.Net.WebResponse resp = req.GetResponse();


                os = resp.GetResponseStream();
                System.Text.Encoding inputEncoding = new System.Text.UTF8Encoding();

                StreamReader readStream = new StreamReader(os, inputEncoding);
                string response = readStream.ReadToEnd();
                readStream.Close();
                os.Close();
                resp.Close();

                return response;

            }
            catch (Exception ex)
            {
                Log.Err.WriteErr("GetResponse error !! URL [" + URL + "]", ex);
            }
            // An error yields an empty string, which the caller cannot tell apart from an empty
            // reply.
            return "";
        }

    }
}
