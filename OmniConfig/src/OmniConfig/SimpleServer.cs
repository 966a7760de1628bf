using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace OmniConfig
{
    /// <summary>
    /// The local HTTP interface for games. One background thread takes the requests one at a time,
    /// hands each to the request handler and writes the Response it returns.
    /// </summary>
    public class SimpleServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerRequest, Response> requestHandler;

        public SimpleServer(Func<HttpListenerRequest, Response> method)
        {
            requestHandler = method;
        }

        /// <summary>
        /// Throws if the prefix cannot be listened on, for example when its port is taken.
        /// </summary>
        public void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Name = "SimpleServer";
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    Respond(context);
                }
                // Stop ends the waiting GetContext with an exception, and a client that has gone
                // away only loses its answer.
                catch { }
            }
        }

        private void Respond(HttpListenerContext context)
        {
            Response response = requestHandler(context.Request);
            byte[] body = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(response.Data));

            context.Response.StatusCode = response.StatusCode;
            context.Response.StatusDescription = response.Message;
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.OutputStream.Close();
        }
    }
}
