// Stand-in: the engine's data-table marks (the column a property is read from) and the dirty and
// sync marks of values that the engine sends to the other end.
using System;

namespace Ixtarex.Engine
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class ColumnNameAttribute : Attribute
    {
        public ColumnNameAttribute(string name) { Name = name; }
        public ColumnNameAttribute(string name, int index) { Name = name; Index = index; }
        public string Name { get; }
        public int Index { get; }
    }

    /// <summary>A value whose change marks its owner dirty.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DirtyAttribute : Attribute
    {
        public DirtyAttribute(DirtyAttributeMode mode = DirtyAttributeMode.UpdateImmediately, int changeEveryNTimes = 1, bool showNotification = false)
        {
            Mode = mode;
            ChangeEveryNTimes = changeEveryNTimes;
            ShowNotification = showNotification;
        }

        public DirtyAttributeMode Mode { get; }
        public int ChangeEveryNTimes { get; }
        public bool ShowNotification { get; }
    }

    /// <summary>How the engine sends a synced value.</summary>
    public static class Sync
    {
        public enum DirtyAttributeMode { OnChanged, Set, Local, Inherited, Reliably, DirtyChannel, ReceivingEnd }
        public enum PacketQueueType { Default, GameState }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SyncAttribute : Attribute
    {
        public enum DirtyAttributeMode { OnChanged, Set, Local, Inherited, Reliably, DirtyChannel, ReceivingEnd }

        public SyncAttribute() { }

        public SyncAttribute(Sync.DirtyAttributeMode mode) { Mode = mode; }

        /// <summary>How the value is marked dirty (given first, as the mode cannot be a named argument here).</summary>
        public Sync.DirtyAttributeMode Mode { get; private set; }

        public bool Ordering { get; set; }
        public Sync.PacketQueueType QueueType { get; set; }
    }
}
