// Stand-in for the maker's RegistrationHelpers library: RegistryHelper, string values under
// HKEY_CURRENT_USER\Software\<folder>. Value names are matched without regard to case, as the Windows
// registry does (Mono's emulated registry would match them exactly).
using System;
using System.Linq;
using Microsoft.Win32;

namespace RegistrationHelpers
{
    public static class RegistryHelper
    {
        /// <summary>Null when the folder or the value is absent.</summary>
        public static string Read(string folder, string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\" + folder))
                return key?.GetValue(Find(key, name)) as string;
        }

        public static void Write(string folder, string name, string value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\" + folder))
                key.SetValue(Find(key, name), value);
        }

        static string Find(RegistryKey key, string name) =>
            key.GetValueNames().FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) ?? name;
    }
}
