/*
 * Reads and deletes registry values, logging and catching failures so callers get a bool instead
 * of an exception. The logger comes from a lambda that is checked once at construction and called
 * again on every log access.
 */
using Torritix.Client.Framework.Common;
using Microsoft.Win32;

namespace Torritix.SaInsights.Agent.Plugin.Common
{
    public class RegistryManager : IRegistryManager
    {
        private readonly Func<ILog> _logCtx;
        /// <summary>
        /// Re-evaluated on each access, so the null-conditional calls below allow the lambda to
        /// return null later.
        /// </summary>
        private ILog? _log => _logCtx();

        public RegistryManager(Func<ILog> logCtx)
        {
            if (logCtx is null)
            {
                throw new ArgumentNullException(nameof(logCtx), "The lambda was null.");
            }

            // Called once here only to reject a lambda that yields null at construction.
            var log = logCtx();
            if (log is null)
            {
                throw new ArgumentException("The lambda returns null. It must return a valid Log object.", nameof(logCtx));
            }

            _logCtx = logCtx;
        }

        #region Public Methods
        public bool FetchRegistrySetting(string regKey, string regValue, ref string setting, string defaultValue = "")
        {
            try
            {
                // When the value is missing, false is returned and setting keeps its prior value,
                // so defaultValue is not applied.
                if (RegistryHelper.RegValueExists(regKey, regValue) == false)
                {
                    _log?.Info($"{regKey} {regValue} does not exist.");
                    return false;
                }

                setting = RegistryHelper.GetRegKeyString(regKey, regValue, defaultValue);
            }
            catch (Exception e)
            {
                _log?.Error($"Failed to read setting {regKey} {regValue}. Exception: {e.Message}");
                return false;
            }

            return true;
        }

        public bool DeleteRegistryValue(string regKeyPath, string regKeyValue)
        {
            try
            {
                using RegistryKey? hkLM = Registry.LocalMachine.OpenSubKey(regKeyPath, true);
                // The key is opened writable under HKLM, which deleting a value requires, and a
                // missing key returns false.
                if (hkLM is null)
                {
                    _log?.Info($"Registry key doesn't not exist, {regKeyPath}");
                    return false;
                }

                // DeleteValue throws when the value doesn't exist, and the catch turns that into
                // false.
                hkLM.DeleteValue(regKeyValue);
            }
            catch (Exception e)
            {
                _log?.Info($"Failed to delete registry {regKeyPath}:{regKeyValue}. Exception: {e.Message}");
                return false;
            }
            return true;
        }
        #endregion
    }
}
