// Stand-in: woven fast member access at the container's level; a container has no woven members of
// its own, so any token that reaches it is unknown.
using Ixtarex.Aspects;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class DisplayObjectContainer : IFastAccess
    {
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            throw new FastAccessException(token);
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            throw new FastAccessException(token);
        }
    }
}
