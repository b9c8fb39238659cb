/*
 * Checks whether a URL answers a HEAD request, sent with the process's default credentials, with
 * status 200. Any other status, a 404 or any other WebException, gives false; exceptions of other
 * types, such as a malformed URL rejected by WebRequest.Create, reach the caller.
 */
using System;

namespace CYDAVIK.WEB.WEB
{
    public class ImageWEB
    {

        public static Boolean ExistHTTP_Page(String http)
        {
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(http);
                request.Method = "HEAD";
                request.Credentials = System.Net.CredentialCache.DefaultCredentials;

                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return true;
                    }
                }

            }
            catch (System.Net.WebException WebExp)
            {
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)WebExp.Response;
                if (response != null && response.StatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return false;
                }
            }

            return false;

        }

    }
}
