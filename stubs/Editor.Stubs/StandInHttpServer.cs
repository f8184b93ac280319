// STAND-IN support: a minimal HTTP listener on this machine, shared by the licence server and
// update service stand-ins. Not part of the product.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Editor.Stubs
{
    /// <summary>Answers each request on a prefix such as "http://127.0.0.1:47811/" with text lines.</summary>
    public abstract class StandInHttpServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        protected StandInHttpServer(string prefix)
        {
            Prefix = prefix;
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(Listen) { IsBackground = true, Name = GetType().Name }.Start();
        }

        public string Prefix { get; }

        /// <summary>The answer text for a request; path is relative to the prefix.</summary>
        protected abstract string Answer(string method, string path, string query, string body);

        public void Dispose() => _listener.Close();

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }

                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                var path = context.Request.Url.AbsolutePath.TrimStart('/');
                var bytes = Encoding.UTF8.GetBytes(Answer(context.Request.HttpMethod, path, context.Request.Url.Query.TrimStart('?'), body));
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
