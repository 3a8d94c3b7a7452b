/*
 * Engine component for one spot in the pitching target grid. It keeps its grid coordinate, the
 * owning PitchingTargetZone, one sprite slot per SpriteType, a target opacity and the sprite kind
 * currently shown. Public methods take the zone and coordinate at Init and set size, opacity and
 * sprite kind.
 */
using Form = DB;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using System.Runtime.CompilerServices;
using static Game.PitchingTargetZone;

namespace Game
{
    public class PitchingTargetSpot : Component, IFastAccess
    {
        public enum SpriteType : int
        {
            Deselected,
            Selected,
            Hit,
            /// <summary>
            /// Count follows the three real kinds, so its value, 3, equals their number.
            /// </summary>
            Count
        }

        public enum NeighbourType : int
        {
            NotNeighbouring,
            Adjacent,
            Corner,
            Self
        }

        private Coord m_coord;
        protected PitchingTargetZone m_pitchingTargetZone;
        protected SpriteComponent[] m_sprites;
        protected float m_targetOpacity;
        protected SpriteType m_currentSprite;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public Coord Coord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_coord;
            }
            // The setter is protected, so only this class and its subclasses can change the
            // coordinate.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }

        protected SpriteComponent[] Sprites
        {
            // Get-only auto-property, so it can be assigned only in a constructor.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(PitchingTargetZone pitchingTargetZone, Coord coord)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSpriteSize(float size)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTargetOpacity(float opacity)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSprite(SpriteType spriteType)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingTargetSpot()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
