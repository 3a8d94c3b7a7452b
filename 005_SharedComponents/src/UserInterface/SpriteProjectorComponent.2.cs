/*
 * Projects a Width by Height box through the world's main camera onto the screen, giving its
 * screen center and on-screen size. The box is centered at the game object's world position plus
 * the Position offset. GetProjection makes three WorldToScreen calls against the full screen
 * render target size: two opposite corners give the size and the center gives the coordinates. The
 * three properties can also be read and written through IFastAccess by tokens 1 to 3, which df
 * resolves from keys.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.UserInterface
{
    using Component = Ixtarex.Engine.Component;

    [KeepInHeadlessMode( false )]
    public abstract class SpriteProjectorComponent : Component, IFastAccess
    {
        /// <summary>
        /// screenCoordinates is the projected center of the box, not a corner.
        /// </summary>
        public struct Projection
        {
            public Vector2 screenCoordinates;
            public float width;
            public float height;

            public Projection( Vector2 screenCoordinates, float width, float height ) : this()
            {
                this.screenCoordinates = screenCoordinates;
                this.width = width;
                this.height = height;
            }
        }

        /// <summary>
        /// Width and Height are world-space extents along X and Y, defaulting to one unit each;
        /// Position is an offset added to the game object's world position.
        /// </summary>
        public float Width { get; set; } = 1f;
        public float Height { get; set; } = 1f;
        public Vector3 Position { get; set; }

        protected Projection GetProjection()
        {
            // The corners are offset only in X and Y with Z at 0, so the box lies flat in a plane
            // facing along Z.
            Vector2 topLeft = World.MainCamera.WorldToScreen(
                GameObject.WorldPosition + Position + new Vector3( -Width / 2, -Height / 2, 0 ),
                new Vector2( RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height )
            );

            Vector2 bottomRight = World.MainCamera.WorldToScreen(
                GameObject.WorldPosition + Position + new Vector3( Width / 2, Height / 2, 0 ),
                new Vector2( RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height )
            );

            // Math.Abs makes the size independent of which corner lands higher or further left on
            // screen; corners projected at (100, 300) and (160, 240) give a width of 60 and a
            // height of 60.
            float width = Math.Abs( bottomRight.X - topLeft.X );
            float height = Math.Abs( bottomRight.Y - topLeft.Y );
            Vector2 screenCoordinates = World.MainCamera.WorldToScreen(
                GameObject.WorldPosition + Position,
                new Vector2( RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height )
            );

            return new Projection( screenCoordinates, width, height );
        }

        #region IFastAccess members

        private static Dictionary<FastTokenKey, int> __FastAccessMap = null;

        /// <summary>
        /// These token numbers must match the ones df hands out. Unboxing needs the exact boxed
        /// type, so a boxed double passed for Width throws InvalidCastException.
        /// </summary>
        void IFastAccess.SetFastValue( int token, int level, object value )
        {
            if ( level == 0 )
            {
                switch ( token )
                {
                    case 1: Position = (Vector3)value; break;
                    case 2: Width = (float)value; break;
                    case 3: Height = (float)value; break;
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
                    case 1: return Position;
                    case 2: return Width;
                    case 3: return Height;
                    default: throw new FastAccessException( token );
                }
            }
            else
                return __n7e112281d370f3d69a0cd4d1( token, level - 1 );
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
        protected static new int df( FastTokenKey fastTokenKey, int level )
        {
            // Tokens 1, 2 and 3 must stay in step with the switch cases in SetFastValue and
            // GetFastValue. A hit at level 1 turns Height's 3 into 3 | (1 << 24) = 16777219, while
            // a miss goes on with level + 1.
            if ( __FastAccessMap == null ) __FastAccessMap = new Dictionary<FastTokenKey, int>( 3 )
            {
                [new FastTokenKey( "[SharedComponents.dll]SharedComponents.UserInterface.SpriteProjectorComponent", "Position" )] = 1,
                [new FastTokenKey( "[SharedComponents.dll]SharedComponents.UserInterface.SpriteProjectorComponent", "Width" )] = 2,
                [new FastTokenKey( "[SharedComponents.dll]SharedComponents.UserInterface.SpriteProjectorComponent", "Height" )] = 3,
            };
            int fastToken;
            if ( !__FastAccessMap.TryGetValue( fastTokenKey, out fastToken ) )
                fastToken = __ne3d4c169e652bd281002979e( fastTokenKey, level + 1 );
            else fastToken |= level << 24;
            return fastToken;
        }

        #endregion
    }
}
