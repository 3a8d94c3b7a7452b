// Stand-in: the engine's interface of a component that chooses which of its component groups it is in.
using System;

namespace Ixtarex.Engine
{
    public interface IUngroupableComponent
    {
        bool IsGroupMember(ComponentGroup group);

        /// <summary>Raised when the answer of IsGroupMember for group may have changed.</summary>
        event Action<Component, ComponentGroup> GroupMembershipChanged;
    }
}
