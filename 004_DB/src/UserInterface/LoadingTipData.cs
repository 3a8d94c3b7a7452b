/*
 * Wraps a loading tip config and its format parameters, both set only through write-only
 * properties, and orders tips by timeStamp for sorting.
 */
namespace UserInterface
{
    using DB;
    using System;
    using System.Runtime.CompilerServices;

    public partial class LoadingTipData : IComparable
    {
        private LoadingTip config;
        private object[] parameters;
        internal readonly long timeStamp;
        public LoadingTip Config { [MethodImpl(MethodImplOptions.NoInlining)] set { this.config = value; } }
        public object[] Params { [MethodImpl(MethodImplOptions.NoInlining)] set { this.parameters = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadingTipData()
        {
        }

        /// <summary>Older first.</summary>
        public int CompareTo(object obj)
        {
            // A null or non-LoadingTipData argument returns -1, so this instance sorts ahead of
            // it.
            return obj is LoadingTipData other ? timeStamp.CompareTo(other.timeStamp) : -1;
        }
    }
}
