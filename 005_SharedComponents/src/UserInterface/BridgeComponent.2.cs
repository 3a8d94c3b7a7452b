/*
 * Finds or creates one bridge component of a requested type among a world's level components,
 * reached from a display object's stage, from a component, or from a world. The extension methods
 * only pick the stage or world and hand it to the static GetBridge overloads. Those overloads look
 * up an existing T and add one only when the lookup yields null. BridgeEventArgs pairs a name with
 * an optional payload for the single shared BridgeEvent, and the IFastAccess members declare no
 * tokens of their own.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.UserInterface
{
    using Component = Ixtarex.Engine.Component;

    //auto resolves the bridge level component
    public static class BridgeExtension
    {
        /// <summary>
        /// The object's Stage must not be null, since the static overload reads stage.World without
        /// a null check.
        /// </summary>
        public static T GetBridge<T>( this DisplayObject obj ) where T : BridgeComponent
        {
            return BridgeComponent.GetBridge<T>( obj.Stage );
        }

        public static T GetBridge<T>( this Component component ) where T : BridgeComponent
        {
            return BridgeComponent.GetBridge<T>( component.World );
        }

        /// <summary>
        /// Carries a message name and an optional payload between the game scene and the interface.
        /// </summary>
        public class BridgeEventArgs : Ixtarex.Util.RoutedEventArgs
        {
            public string Name { get; }

            public object Param { get; }

            public BridgeEventArgs(string name, object param = null)
            {
                Name = name;
                Param = param;
            }
        }

        /// <summary>One routed event for all bridges.</summary>
        public static readonly Ixtarex.Util.RoutedEvent<BridgeEventArgs> BridgeEvent = new Ixtarex.Util.RoutedEvent<BridgeEventArgs>();
    }

    public abstract class BridgeComponent : Component, IFastAccess
    {
        #region Get Bridge Flash primitives

        public static T GetBridge<T>( Stage stage ) where T : BridgeComponent
        {
            // A null World or LevelComponents makes both the lookup and the add yield null, so the
            // caller gets null rather than an exception.
            return
                ( stage.World?.LevelComponents?.GetComponent<T>() )
                ?? ( stage.World?.LevelComponents?.AddComponent<T>() );
        }

        public static T GetBridge<T>( Component component ) where T : BridgeComponent
        {
            return
                ( component.World?.LevelComponents?.GetComponent<T>() )
                ?? ( component.World?.LevelComponents?.AddComponent<T>() );
        }

        public static T GetBridge<T>( World world ) where T : BridgeComponent
        {
            return
                ( world?.LevelComponents?.GetComponent<T>() )
                ?? ( world?.LevelComponents?.AddComponent<T>() );
        }

        #endregion


        /// <summary>
        /// Level 0 is handled here, but the switch has no cases, so every level-0 token throws
        /// FastAccessException; higher levels are handed on with the level reduced by one.
        /// </summary>
        void IFastAccess.SetFastValue( int token, int level, object value )
        {
            if ( level == 0 )
            {
                switch ( token )
                {
                    default: throw new FastAccessException( token );
                }
            }
            else
                __n93c51a8a61f0a7dde6eca4fe( token, level - 1, value );
        }

        object IFastAccess.GetFastValue( int token, int level )
        {
            if ( level == 0 )
            {
                switch ( token )
                {
                    default: throw new FastAccessException( token );
                }
            }
            else
                return __n7e112281d370f3d69a0cd4d1( token, level - 1 );
        }

        /// <summary>
        /// Synchronized on a static method locks on the type, so the lazy map creation and the
        /// lookup cannot interleave between threads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        protected static new int dg( FastTokenKey fastTokenKey, int level )
        {
            // The map is created empty and nothing in this class fills it, so each key falls
            // through to the next lookup with level + 1. A hit would keep the token in the low
            // bits and put the level from bit 24 up: token 2 at level 1 gives 2 | 16777216 =
            // 16777218.
            if ( __FastAccessMap == null ) __FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey, int>( 0 );
            if ( !__FastAccessMap.TryGetValue( fastTokenKey, out int fastToken ) )
                fastToken = __ne3d4c169e652bd281002979e( fastTokenKey, level + 1 );
            else fastToken |= level << 24;
            return fastToken;
        }

        private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap = null;
    }
}
