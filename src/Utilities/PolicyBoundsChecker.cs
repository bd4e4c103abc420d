/*
 * Clamps integer and float policy values into an inclusive range and logs an error naming the
 * policy whenever a value is changed. Both overloads use the same logic, and the log may be null.
 */
using Torritix.Client.Framework.Common;

namespace Torritix.SaInsights.Agent.Plugin.Common.Utilities
{
    public class PolicyBoundsChecker
    {
        public static int Check(ILog? log, string policyName, int value, int min, int max)
        {
            // Min is tested first. With min 10 and max 60, 5 returns 10, 90 returns 60 and 30
            // comes back unchanged.
            if (value < min)
            {
                log?.Error($"Changing {policyName} policy value from {value} to minimum value of {min}");
                return min;
            }
            else if (value > max)
            {
                log?.Error($"Changing {policyName} policy value from {value} to maximum value of {max}");
                return max;
            }
            else
            {
                return value;
            }
        }

        public static float Check(ILog? log, string policyName, float value, float min, float max)
        {
            // NaN fails both comparisons, so it is returned unchanged.
            if (value < min)
            {
                log?.Error($"Changing {policyName} policy value from {value} to minimum value of {min}");
                return min;
            }
            else if (value > max)
            {
                log?.Error($"Changing {policyName} policy value from {value} to maximum value of {max}");
                return max;
            }
            else
            {
                return value;
            }
        }
    }
}
