/*
 * Declares a camera system on BaseCameraSystem built around three GameObject rigs, a list of
 * SubjectInfo entries, a BallTrackingCamera, a CameraComponent and a current Shot value. The
 * private Shot enum names the shots, and the private CurrentShot setter sits beside OnShotEnter
 * and OnShotExit, each of which takes a Shot. Configuration, including an animator state name,
 * comes in through write-only properties, and Init, Enter and Exit override the base lifecycle.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace Game
{
    public class HomeRunCameraSystem : BaseCameraSystem, IFastAccess
    {
        private string m_basesAnimatorStateName;
        private GameObject m_hitCameraRig;
        private GameObject m_ballCameraRig;
        private GameObject m_basesCameraRig;
        /// <summary>
        /// Each entry pairs a HomeOrAway team with a GameObject subject; SubjectInfo is public, so
        /// the Subjects setter can accept a list of them from outside.
        /// </summary>
        private List<HomeRunCameraSystem.SubjectInfo> m_subjects;
        private BallTrackingCamera m_ballCameraFollowComponent;
        private CameraComponent m_basesCamera;
        private Shot m_currShot;
        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        public string BasesAnimatorStateName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public GameObject HitCameraRig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public GameObject BallCameraRig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public GameObject BasesCameraRig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public List<HomeRunCameraSystem.SubjectInfo> Subjects
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        /// <summary>
        /// Private and setter-only, so the current shot can be changed only from inside this class.
        /// </summary>
        private Shot CurrentShot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShotEnter(Shot shot)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShotExit(Shot shot)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init()
        {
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
        public HomeRunCameraSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        /// <summary>
        /// A holder that pairs a team with a GameObject; both values are exposed only through
        /// setters, so outside code can supply them but not read them back through these
        /// properties.
        /// </summary>
        public class SubjectInfo
        {
            private HomeOrAway m_team;
            private GameObject m_subject;
            public HomeOrAway Team
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            public GameObject Subject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SubjectInfo()
            {
            }
        }
        /// <summary>
        /// Backed by int with default numbering: Hit = 0, Ball = 1, Bases = 2 and COUNT = 3, so
        /// COUNT equals the number of shots listed before it. Because the enum is private, only
        /// this class can name it.
        /// </summary>
        private enum Shot : int
        {
            Hit,
            Ball,
            Bases,
            COUNT
        }
    }
}
