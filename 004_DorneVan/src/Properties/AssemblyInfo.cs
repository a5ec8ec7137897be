using System.Runtime.CompilerServices;

// The tests reach the internal helpers (server file, toggle mapping, item timing) behind the windows.
[assembly: InternalsVisibleTo("Enterprise.Tests")]
