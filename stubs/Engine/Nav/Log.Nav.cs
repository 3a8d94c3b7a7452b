// Stand-in: the engine log's assertion, written as an error line when it fails.
namespace Ixtarex.Engine
{
    public static partial class Log
    {
        public static void Assert(bool condition, string message)
        {
            if (!condition)
                Write("assert", "{0}", new object[] { message });
        }
    }
}
