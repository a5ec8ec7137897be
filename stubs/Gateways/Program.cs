// Stand-in for the payment hosts that PrinoLix talks to. One process on 127.0.0.1; the ports come from the command line:
//   Gateways.exe --http PORT      HTTP endpoints, one path per host (see Http below)
//                [--precidia PORT] the Precidia terminal over TCP (Precidia.cs)
// Each host answers from the requests it is sent and keeps the transactions it has seen while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Gateways
{
    public static class Program
    {
        /// <summary>HTTP hosts by path: each turns a request body into a reply body (text/xml).</summary>
        static readonly Dictionary<string, Func<string, string>> Http = new Dictionary<string, Func<string, string>>(StringComparer.OrdinalIgnoreCase)
        {
            { "/datawire", new Datawire().Handle },
            { "/worldpay", new WorldPay().Handle },
            { "/transport", MerchantWare.Host.Transport },
            { "/pos", MerchantWare.Host.Terminal },
            { "/credit", MerchantWare.Host.Credit },
            { "/giftcard", MerchantWare.Host.Giftcard },
        };

        public static int Main(string[] args)
        {
            int httpPort = 0, precidiaPort = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--http") httpPort = int.Parse(args[i + 1]);
                else if (args[i] == "--precidia") precidiaPort = int.Parse(args[i + 1]);
                else { Console.Error.WriteLine("unknown option " + args[i]); return 2; }
            }
            if (httpPort == 0)
            {
                Console.Error.WriteLine("usage: Gateways.exe --http PORT");
                return 2;
            }
            if (precidiaPort != 0)
                new Precidia().Start(precidiaPort);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            listener.Start();
            Console.WriteLine("listening on http://127.0.0.1:" + httpPort + "/ (" + string.Join(", ", Http.Keys) + ")");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            try
            {
                Func<string, string> host;
                string reply;
                if (!Http.TryGetValue(ctx.Request.Url.AbsolutePath.TrimEnd('/'), out host))
                {
                    ctx.Response.StatusCode = 404;
                    reply = "no host at " + ctx.Request.Url.AbsolutePath;
                }
                else
                {
                    string body;
                    using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        body = sr.ReadToEnd();
                    if (ctx.Request.HttpMethod == "GET") body = ctx.Request.Url.Query; // the card terminal (/pos) takes its request in the query
                    lock (Http)
                        reply = host(body);
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                }
                byte[] bytes = new UTF8Encoding(false).GetBytes(reply);
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                ctx.Response.StatusCode = 500;
            }
            finally
            {
                ctx.Response.Close();
            }
        }
    }
}
