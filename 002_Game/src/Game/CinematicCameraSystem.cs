/*
 * Declares a cinematic camera on SingleCameraSystem, which BigHitCinematicCameraSystem extends. It
 * holds a CinematicComponent, a public onCinematicFinished field of type OnCameraEvent and two
 * flags, each with a different access level. Enter and Exit override the base lifecycle, and
 * SkipCinematicCutscene is the public entry point. OnCinematicCutsceneFinished has the standard
 * (object, EventArgs) signature, so it can be attached to an EventHandler event.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    public class CinematicCameraSystem : SingleCameraSystem, IFastAccess
    {
        private CinematicComponent m_cinematicHandler;
        /// <summary>
        /// A public field rather than a property, so any code holding the system can replace its
        /// value directly.
        /// </summary>
        public OnCameraEvent onCinematicFinished;
        private bool m_cinematicCompleted;
        private bool m_skipCinematic;
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        public CinematicComponent CinematicHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Anyone may read the skip flag, but the setter is protected, so only this class and its
        /// subclasses can change it.
        /// </summary>
        public bool SkipCinematic
        {
            get
            {
                return m_skipCinematic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
            }
        }
        /// <summary>
        /// Subclasses can read completion through the protected getter, but the private setter
        /// means only CinematicCameraSystem itself can change it through this property.
        /// </summary>
        protected bool IsCinematicComplete
        {
            get
            {
                return m_cinematicCompleted;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Enter()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Exit()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SkipCinematicCutscene()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCinematicCutsceneFinished(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CinematicCameraSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
