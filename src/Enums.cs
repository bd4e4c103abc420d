/*
 * Groups the data-collection and manager-state enums as nested types.
 */
namespace Torritix.SaInsights.Agent.Plugin.Common
{
    public class Enums
    {
        public enum DataCollectionState
        {
            /// <summary>
            /// Being zero, Unknown is the default value.
            /// </summary>
            Unknown,
            Off,
            EnableDataCollection,
            IncludeAppData
        }

        public enum ManagerState
        {
            Stopped,
            Starting,
            Active,
            Disabled,
        }
    }
}
