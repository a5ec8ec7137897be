using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PrinoLix.App_Code
{
    /// <summary>
    /// Checks that PrinoLix is loaded by a running application, and reads this assembly's GUID.
    /// </summary>
    public static class AppRunning
    {
        /// <summary>
        /// True when a program started this process (it has an entry assembly) and it is not shutting down.
        /// </summary>
        public static bool CheckAppRunning()
        {
            return Assembly.GetEntryAssembly() != null && !Environment.HasShutdownStarted;
        }

        /// <summary>
        /// The GuidAttribute of the PrinoLix assembly, or "" when it has none.
        /// </summary>
        public static string GetAssemblyGUID()
        {
            GuidAttribute guid = (GuidAttribute)Attribute.GetCustomAttribute(typeof(AppRunning).Assembly, typeof(GuidAttribute));
            return guid == null ? "" : guid.Value;
        }
    }
}
