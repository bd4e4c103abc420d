// Stand-in for the framework's log interface, which is not in this repo; callers hand in their own.
namespace Torritix.Client.Framework.Common
{
    public interface ILog
    {
        void Info(string message);
        void Error(string message);
    }
}
