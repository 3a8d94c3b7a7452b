// Stand-in: the engine component's change-notifying setter. A synced or edited value set through it
// is stored, the component tells the editor that it changed, and the caller learns whether it did.
// (Replication runs in this one process: the other end is the same object and has the value.)
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
    public abstract partial class Component
    {
        /// <summary>Stores value in field; true if it differed.</summary>
        protected bool NotifySet<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            NotifyChanged(NotifyType.Instance);
            return true;
        }
    }
}
