/*
 * Sends HTTP requests through WebRequest and returns the response body as a UTF-8 string, with
 * POST bodies sent as JSON.
 */
using System.Text;
using System.Net;
using System.IO;

namespace norvelio
{
    public class MyRequest
    {
        public static string PostRequest(string url,string data)
        {
            WebRequest request = WebRequest.Create(url);
            byte[] buffer = Encoding.UTF8.GetBytes(data);
            //Method "POST"
            request.Method = "POST";
            //ContentType "application/json"
            request.ContentType = "application/json";
            //ContentLength buffer.Length
            request.ContentLength = buffer.Length;

            using (Stream stream = request.GetRequestStream())
            {

                stream.Write(buffer, 0, buffer.Length);
                stream.Close();
            }
            
            // GetResponse throws a WebException for error status codes, so callers get an
            // exception rather than the error body.
            WebResponse response = request.GetResponse();

            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding: System.Text.Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
            



        }

        public static string GetRequest(string url)
        {
            
            var request = WebRequest.Create(url);
            request.Method = "GET";
            using (var response = request.GetResponse())
            {
                
                // The body is decoded as UTF-8 whatever charset the server declares.
                StreamReader sr = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                return sr.ReadToEnd();
            }

        }
    }
}
