// Stand-in: a sink that the engine log hands each entry to.
namespace Ixtarex.Logs
{
    public interface ILogger
    {
        void EntryAdded(LogEntry entry);
    }
}
