using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Enterprise.Tests
{
    /// <summary>
    /// Runs a program of the build output (a stand-in, or an example) under mono where the tests run under it.
    /// </summary>
    public static class StandIn
    {
        public static ProcessStartInfo StartInfo(string name, string options)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            bool mono = Type.GetType("Mono.Runtime") != null;
            return new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + options) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
        }

        /// <summary>Starts it and waits for the line that says it listens; every line it prints goes to onLine first.</summary>
        public static Process Start(string name, string options, string readyLine, Action<string> onLine = null)
        {
            var process = new Process { StartInfo = StartInfo(name, options) };
            var ready = new ManualResetEventSlim();
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                onLine?.Invoke(e.Data);
                if (e.Data.StartsWith(readyLine)) ready.Set();
            };
            process.Start();
            process.BeginOutputReadLine();
            if (!ready.Wait(TimeSpan.FromSeconds(30)))
                throw new InvalidOperationException(name + " did not start");
            return process;
        }

        public static void Stop(Process process)
        {
            try { process.Kill(); process.WaitForExit(5000); } catch { }
            process.Dispose();
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Answers the next HTTP request to url with body, on a thread of its own; close the listener once the reply is read.</summary>
        public static HttpListener ReplyOnce(string url, string body)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var server = new Thread(() =>
            {
                HttpListenerContext ctx = listener.GetContext();
                new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            });
            server.Start();
            return listener;
        }
    }
}
