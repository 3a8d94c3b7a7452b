// Stand-in: the tags that engine log messages are filed under.
namespace Ixtarex.Logs
{
    public enum LogTag
    {
        GENERAL,
        UI,
        INPUT,
    }
}
