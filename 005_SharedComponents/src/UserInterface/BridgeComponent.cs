/*
 * Declares a routed bridge event, whose arguments carry a name and an optional parameter object,
 * plus an abstract Component base that joins the IFastAccess token scheme. The event is a single
 * static field on BridgeExtension, so every sender and listener shares one RoutedEvent instance.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Scene;
using Ixtarex.Engine;
using Ixtarex.Engine.SystemModules;
using Ixtarex.Logs;
using Ixtarex.Util;

namespace SharedComponents.UserInterface
{
    public static class BridgeExtension
    {
        public class BridgeEventArgs : RoutedEventArgs
        {
            private readonly string _name;

            private readonly object _param;

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get;
            }

            public object Param
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get;
            }

            /// <summary>
            /// param defaults to null, so an event can be raised with a name alone.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BridgeEventArgs(string name, object param = null)
            {
            }
        }

        /// <summary>
        /// Static readonly, so it can be assigned only by an initializer or by the static
        /// constructor.
        /// </summary>
        public static readonly RoutedEvent<BridgeEventArgs> BridgeEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static BridgeExtension()
        {
        }
    }

    public abstract class BridgeComponent : Component, IFastAccess
    {
        private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BridgeComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
