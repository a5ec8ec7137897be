using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Enterprise.Tests.NorsaBex
{
    /// <summary>
    /// Starts the licence server stand-in (stubs/LicenceServer, from the build output) on a free port
    /// of 127.0.0.1 and keeps the lines it prints, one a request.
    /// </summary>
    public sealed class LicenceServerFixture : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();
        public string Url { get; }

        public LicenceServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe");
            var mono = Type.GetType("Mono.Runtime") != null;
            process = new Process
            {
                StartInfo = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + port)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
            };
            var ready = new ManualResetEventSlim();
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                lock (lines) lines.Add(e.Data);
                if (e.Data.StartsWith("LicenceServer listening")) ready.Set();
            };
            process.Start();
            process.BeginOutputReadLine();
            if (!ready.Wait(TimeSpan.FromSeconds(30)))
                throw new InvalidOperationException("LicenceServer did not start");
        }

        public string[] Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public void Dispose()
        {
            try { process.Kill(); } catch { }
            process.Dispose();
        }
    }
}
