/*
 * Declares registry reading and value deletion, each reporting success as a bool.
 */
namespace Torritix.SaInsights.Agent.Plugin.Common
{
    public interface IRegistryManager
    {
        bool FetchRegistrySetting(string regKey, string regValue, ref string setting, string defaultValue = "");
        bool DeleteRegistryValue(string regKeyPath, string regKeyValue);
    }
}
