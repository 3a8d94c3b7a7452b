// Stand-in: the FastAccess members of the engine's component base, which woven components call for
// what is not their own. Component itself has no woven members: a token that reaches it names
// nothing (FastAccessException), and a key that reaches it has no token (0).
using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        protected void SetFastValue(int token, int level, object value)
        {
            throw new FastAccessException(token);
        }

        protected object GetFastValue(int token, int level)
        {
            throw new FastAccessException(token);
        }

        protected static int TokenLookUp(FastTokenKey key, int level)
        {
            return 0;
        }

        protected static int __ne3d4c169e652bd281002979e(FastTokenKey key, int level)
        {
            return TokenLookUp(key, level);
        }
    }
}
