/*
 * Maps plugin GUID strings to plugin names for lookup by ID.
 */
namespace Torritix.SaInsights.Agent.Plugin.Common
{
    public class Constants
    {
        #region PluginIDNameDictionary

        /// <summary>
        /// Case-insensitive comparison matches a GUID in upper or lower case, and the keys here mix
        /// both.
        /// </summary>
        public static Dictionary<string, string> PluginIdToNameDictionary = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
        {
           { "{CD70168F-C81B-4714-9F78-A5E8D0A59D5D}", "PerformancePlugin" },
           { "{2d4da0c2-c664-473a-b38a-fca978e9d6ff}", "EventLogPlugin" },
           { "{5BAA2148-66DD-4460-BFA3-E6EA38BED598}", "CrashDumpPlugin" },
           { "{E1BD7937-B421-43D2-B44A-2275B00BCDEF}", "SystemInfoPlugin" }
        };
        #endregion
    }
}
