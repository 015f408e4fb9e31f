/*
 * Sends HTTP requests to the running site and returns each answer as a Reply with its status,
 * Location header, content type and raw body. Get adds an assertion that the status is OK,
 * Security cuts one security's part out of a list page, and Count counts literal matches. The
 * assembly attribute turns off parallel test runs, because every test reads and changes the one
 * site's shared data.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElectrumApplication.Tests
{
    /// <summary>
    /// Requests to the running site that `bash run.sh test` starts (ELECTRUM_URL).
    /// </summary>
    internal static class Site
    {
        /// <summary>
        /// ELECTRUM_URL must end with a slash, because paths are appended to it as they are.
        /// </summary>
        private static readonly string Root = Environment.GetEnvironmentVariable("ELECTRUM_URL") ?? "http://127.0.0.1:8080/";

        public static Reply Send(string path, string form = null, bool ajax = false)
        {
            var request = (HttpWebRequest)WebRequest.Create(Root + path);
            // Redirects are not followed, so tests see the 302 itself and its Location header.
            request.AllowAutoRedirect = false;
            if (ajax)
            {
                // ASP.NET MVC's IsAjaxRequest checks this header, so setting it makes grid actions
                // answer with JSON.
                request.Headers["X-Requested-With"] = "XMLHttpRequest";
            }
            if (form != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(form);
                // A form body makes the request a URL-encoded POST; with no form, the request
                // stays a GET.
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // For 4xx and 5xx answers, the response comes back in the WebException. Failures
                // with no response, such as a refused connection, still throw.
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var body = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(body);
                return new Reply { Status = response.StatusCode, Location = response.Headers["Location"], ContentType = response.ContentType, Body = body.ToArray() };
            }
        }

        public static string Get(string path, bool ajax = false)
        {
            Reply reply = Send(path, null, ajax);
            // The failure message includes the path, the status and the whole body.
            Assert.True(reply.Status == HttpStatusCode.OK, path + ": " + reply.Status + "\n" + reply.Text);
            return reply.Text;
        }

        /// <summary>
        /// The part of a market security list that holds security secId: its row, its holidays
        /// and its InsertHolidays form.
        /// </summary>
        public static string Security(string controller, int secId)
        {
            string page = Get(controller + "/Marketsecurity");
            // The closing quote keeps Sec_Id=1 from also matching Sec_Id=12. The row starts at the
            // last <tr> before that Update link.
            int start = page.LastIndexOf("<tr>", page.IndexOf("/" + controller + "/Update?Sec_Id=" + secId + "\"", StringComparison.Ordinal), StringComparison.Ordinal);
            // The section ends at the security's InsertHolidays link, so it covers the row, the
            // holidays and the edit forms between them.
            int end = page.IndexOf("/" + controller + "/InsertHolidays?SecId=" + secId + "\"", StringComparison.Ordinal);
            Assert.True(start > 0 && end > start, "security " + secId + " is not listed");
            return page.Substring(start, end - start);
        }

        public static int Count(string text, string part)
        {
            // Escaping makes part match literally, and matches are counted without overlap.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }
    }

    internal sealed class Reply
    {
        public HttpStatusCode Status;
        public string Location;
        public string ContentType;
        public byte[] Body;

        /// <summary>
        /// The body is decoded as UTF-8 whatever charset the response names.
        /// </summary>
        public string Text => Encoding.UTF8.GetString(Body);
    }
}
