/*
 * Writes each log message to standard output after a level prefix, padded so INFO and ERROR texts
 * start in the same column.
 */
using Torritix.Client.Framework.Common;

namespace Torritix.SaInsights.Agent.Plugin.Common.Example
{
    public class ConsoleLog : ILog
    {
        public void Info(string message)
        {
            Console.WriteLine($"INFO  {message}");
        }

        public void Error(string message)
        {
            Console.WriteLine($"ERROR {message}");
        }
    }
}
