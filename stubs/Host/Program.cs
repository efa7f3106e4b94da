// Stand-in for the web server, since Debian's mono-xsp4 does not start on Debian's Mono 6.8: it
// serves the start of screen UID02154B on 127.0.0.1. Each request becomes an HttpContext whose
// query string holds the URL's query and the url-encoded form body.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Ixlelin.UserPanel;

namespace Ixlelin.Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("UID02154B on " + prefix);
            while (true)
            {
                HttpListenerContext client = listener.GetContext();
                string query = client.Request.Url.Query.TrimStart('?');
                using (StreamReader body = new StreamReader(client.Request.InputStream))
                {
                    string form = body.ReadToEnd();
                    if (form != "") query += (query != "" ? "&" : "") + form;
                }
                StringWriter page = new StringWriter();
                HttpContext context = new HttpContext(new HttpRequest("", client.Request.Url.GetLeftPart(UriPartial.Path), query), new HttpResponse(page));
                HttpContext.Current = context;
                try
                {
                    new UID02154BHandler().ProcessRequest(context);
                }
                catch (Exception exception)
                {
                    Console.Error.WriteLine(exception);
                    client.Response.StatusCode = 500;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(page.ToString());
                client.Response.ContentType = "text/html; charset=utf-8";
                client.Response.OutputStream.Write(bytes, 0, bytes.Length);
                client.Response.Close();
            }
        }
    }
}
