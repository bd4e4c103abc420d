/*
 * Keeps error messages in a list so tests can count them, and drops info messages.
 */
using Torritix.Client.Framework.Common;

namespace Torritix.SaInsights.Agent.Plugin.Common.Tests
{
    public class ListLog : ILog
    {
        public List<string> Errors { get; } = new List<string>();

        public void Info(string message)
        {
        }

        public void Error(string message)
        {
            Errors.Add(message);
        }
    }
}
