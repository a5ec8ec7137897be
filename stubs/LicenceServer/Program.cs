// Stand-in for the maker's licence (activation) REST server, which can't be had here. It ALWAYS REFUSES:
// every POST of the contract (register, demo, extend, release check, disabled check, detach, ...) gets
// {"Pass": false, "FailedCode": n} with a code the registration form explains, and every GET answers
// JSON null (no server date, no key record, no contacts). It issues no key, no certify key and no date.
// It reads each POST body as the client sends it ({"data": encrypted JSON}) and answers 400 to anything
// else. Each request is printed on one line: method, path and query, and the decrypted payload.
// Start: mono LicenceServer.exe [port]   (listens on http://127.0.0.1:port/, 5080 by default)
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RegistrationHelpers;

namespace LicenceServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            var prefix = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "5080") + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("LicenceServer listening on " + prefix);
            while (true)
            {
                var ctx = listener.GetContext();
                try { Answer(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
                finally { ctx.Response.Close(); }
            }
        }

        static void Answer(HttpListenerContext ctx)
        {
            var path = ctx.Request.Url.AbsolutePath.Trim('/');
            var reply = "null";
            var payload = "";
            if (ctx.Request.HttpMethod.ToUpperInvariant() != "GET")
            {
                try
                {
                    var body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    payload = EncryptDecrypt.Decrypt((string)JObject.Parse(body)["data"]);
                    JObject.Parse(payload);
                }
                catch
                {
                    Console.WriteLine(ctx.Request.HttpMethod + " " + path + " refused: not an encrypted request");
                    ctx.Response.StatusCode = 400;
                    return;
                }
                reply = JsonConvert.SerializeObject(new { Pass = false, FailedCode = Refusal(path), Notes = "The licence server refuses this request." });
            }
            Console.WriteLine(ctx.Request.HttpMethod + " " + path + ctx.Request.Url.Query + " " + payload);
            var bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>1000: device unknown (the demo form opens empty); 996: registration failed; 1002: no such key.</summary>
        static int Refusal(string path)
        {
            switch (path.ToLowerInvariant())
            {
                case "api/getinfobydevicemumber": return 1000;
                case "api/demo": return 996;
                default: return 1002;
            }
        }
    }
}
