namespace UserInterface.BridgeTypes
{
    using DBGame;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A HUD message: its notification (name, text id, priority, duration). Messages sort by priority, the higher
    /// first, then by age, the older first.
    /// </summary>
    public partial class MessageData : IComparable
    {
        private Notification config;
        private object[] parameters;
        /// <summary>
        /// Readonly, so it can be set only during construction.
        /// </summary>
        internal readonly long timeStamp;
        public Notification Config { get { return this.config; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.config = value; } }
        public object[] Params { [MethodImpl(MethodImplOptions.NoInlining)] set { this.parameters = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageData()
        {
            timeStamp = System.Diagnostics.Stopwatch.GetTimestamp();
        }

        public int CompareTo(object obj)
        {
            if (!(obj is MessageData other))
            {
                return -1;
            }
            int priority = (other.config?.m_priority ?? int.MinValue).CompareTo(config?.m_priority ?? int.MinValue);
            return priority != 0 ? priority : timeStamp.CompareTo(other.timeStamp);
        }
    }
}
