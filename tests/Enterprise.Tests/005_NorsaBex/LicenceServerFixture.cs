using System;
using System.Collections.Generic;
using System.Diagnostics;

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
            var port = StandIn.FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            process = StandIn.Start("LicenceServer.exe", port.ToString(), "LicenceServer listening", line => { lock (lines) lines.Add(line); });
        }

        public string[] Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public void Dispose()
        {
            StandIn.Stop(process);
        }
    }
}
