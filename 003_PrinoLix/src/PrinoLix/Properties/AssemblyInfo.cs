using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("PrinoLix")]
[assembly: AssemblyProduct("PrinoLix")]
[assembly: ComVisible(false)]
// ProcessDatacapEMV runs EMV transactions only when AppRunning.GetAssemblyGUID() gives this GUID.
[assembly: Guid("9967aa1c-6e06-4c64-8291-c6f682b7aa00")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
