// Stand-in: the engine log's levels, from the fewest messages (Off) to the most (Verbose).
namespace Ixtarex.Logs
{
    public enum LogLevel
    {
        Off,
        Fatal,
        Critical,
        Error,
        Warning,
        Info,
        Debug,
        Verbose,
    }
}
