// Stand-in for the framework's registry helper, which is not in this repo.
using Microsoft.Win32;

namespace Torritix.Client.Framework.Common
{
    /// <summary>
    /// Reads values under HKEY_LOCAL_MACHINE.
    /// </summary>
    public static class RegistryHelper
    {
        public static bool RegValueExists(string regKey, string regValue)
        {
            using (RegistryKey? key = Registry.LocalMachine.OpenSubKey(regKey))
            {
                return key?.GetValue(regValue) is not null;
            }
        }

        public static string GetRegKeyString(string regKey, string regValue, string defaultValue)
        {
            using (RegistryKey? key = Registry.LocalMachine.OpenSubKey(regKey))
            {
                return key?.GetValue(regValue)?.ToString() ?? defaultValue;
            }
        }
    }
}
