/*
 * Keeps a POS id and a server IP as the two lines of serverIP.ini in the current directory.
 * Reading returns null when the file is missing, does not have exactly two lines or cannot be
 * read.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace DorneVan.Helpers
{
    static class ServerConfiguration
    {
        const string FILE = "serverIP.ini";
        public static Tuple<string, string> ReadServerConfig()
        {
                try
                {
                    if (File.Exists(FILE))
                    {
                        var items = File.ReadAllLines(FILE);
                        // A blank third line makes three lines, and the read then returns null.
                        if (items.Length == 2)
                            return Tuple.Create(items[0], items[1]);
                        return null;
                    }
                    return null;
                }
                catch
                {
                    return null;
                }
        }


        /// <summary>
        /// Overwrites the file, writing the POS id before the IP, which is the order
        /// ReadServerConfig returns them in as Item1 and Item2.
        /// </summary>
        public static void WriteServerConfig(string posID, string ip)
        {
            File.WriteAllLines(FILE, new string[] { posID, ip });
        }

        public static bool IsServerConfigExist()
        {
            return File.Exists(FILE);
        }
    }
}
