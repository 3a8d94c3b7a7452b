/*
 * Extends the single-camera system with a list of stored camera states and a timed transition
 * toward one of them. Init records the camera's current settings as state 0. SetState captures the
 * live camera as the origin, picks the destination by index, and starts a timer. OnUpdate advances
 * the timer through Lerp until the transition time has passed. Enter can request the configured
 * reset state with zero transition time.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace Game
{
    [Aspect(Ixtarex.Aspects.Aspect.Type.Singleton)]
    public class MultipleStateSingleCameraSystem : SingleCameraSystem
    {
        private bool resetCameraOnEnter;
        
        private int resetCameraIndex;
        
        private float startTime;
        private float lerpTime;
        
        private bool lerping;
        
        private bool easing;
        
        private MultipleStateSingleCameraSystem.CamState destinationState;
        
        private MultipleStateSingleCameraSystem.CamState originState;
        
        private List<MultipleStateSingleCameraSystem.CamState> cameraStates;
        
        public bool ResetCameraOnEnter
        {
            set { this.resetCameraOnEnter = value; }
        }
        
        [Ixtarex.Util.EnabledIf("ResetCameraOnEnter")]
        public int ResetCameraIndex
        {
            set { this.resetCameraIndex = value; }
        }
        
        
        /// <summary>
        /// Exposed as a verb; it simply re-runs Enter, including any reset to the configured state.
        /// </summary>
        [Ixtarex.Util.Verb]
        public void Reset()
        {
            this.Enter();
        }

        
        public override void Init()
        {
            // base.Init runs first so that base.Camera is available for the snapshot.
            base.Init();
            
            // The list is recreated on every Init, discarding any previously added states.
            this.cameraStates = new List<CamState>();
            
            CamState camState = new CamState();
            
            camState.cameraComponent = base.Camera;
            camState.Position = base.Camera.CameraPos;
            camState.Rotation = base.Camera.CameraTransform.GlobalWorldRotation;
            camState.FOV = base.Camera.Fov;
            camState.Near = base.Camera.NearClip;
            camState.Far = base.Camera.FarClip;
            
            this.cameraStates.Add(camState);
        }

        
        public override void Enter()
        {
            base.Enter();
            
            if (this.resetCameraOnEnter)
            {
                // A zero transition time makes the first Lerp call reach full progress.
                this.SetState(this.resetCameraIndex, 0.0f, true);
            }
        }

        
        public void SetState(int stateIndex, float transitionTime = 1f, bool EaseTransition = true)
        {
            this.originState = new CamState();
            this.originState.Position = Camera.CameraPos;
            this.originState.Rotation = Camera.CameraRotation;
            
            this.originState.FOV = Camera.Fov;
            
            this.originState.Far = Camera.FarClip;
            this.originState.Near = Camera.NearClip;
            
            // List indexing throws ArgumentOutOfRangeException for an index outside the stored
            // states.
            this.destinationState = this.cameraStates[stateIndex];
            
            this.startTime = 0.0f;
            
            this.lerpTime = transitionTime;
            
            this.lerping = true;
            
            this.easing = EaseTransition;
        }
        
        public override void OnEditorUpdate()
        {
            
        }

        
        public override void OnUpdate()
        {
            this.Update();
        }

        
        public void Update()
        {
            if (this.lerping)
            {
                this.Lerp();
            }
        }

        
        public void Lerp()
        {
            this.startTime += GAME_INSTANCE.DeltaTime.Seconds;
            // Progress is elapsed time over transition time, capped at 1; a zero transition time
            // counts as complete. With 0.75 s and 0.25 s frames, progress goes 1/3, 2/3, 1.
            double progress = ( double ) ( this.lerpTime == 0.0f ? 1.0f : System.Math.Min( this.startTime / this.lerpTime, 1.0f ) );
            if ( progress >= 1.0f )
            {
                // Reaching full progress ends the transition after this call, but the rest of this
                // call still runs.
                lerping = false;
            }
            
            if ( destinationState.cameraComponent != null )
            {
                Camera.CameraTransform.PreUpdate();
            }
        }
        /// <summary>
        /// Holds only the rotation's X Euler angle, the FOV in degrees, the in and out
        /// interpolation types and a camera component reference.
        /// </summary>
        public class CamState
        {
            private float rotationX;
            
            private float fovDegrees;
            
            private CurveCameraComponent.InterpType interpInType;
            
            private CurveCameraComponent.InterpType interpOutType;
            
            public CameraComponent cameraComponent;
            
            public Vector3 Position
            {
                set
                { 
                }
            }

            
            public Ixtarex.Engine.Quaternion Rotation
            {
                set { this.rotationX = value.EulerAngles.X; }
            }

            
            public Angle FOV
            {
                set { this.fovDegrees = value.ToDeg(); }
            }

            public float Near
            {
                set
                {
                }
            }
            
            public float Far
            {
                set
                {
                }
            }

            
            public CurveCameraComponent.InterpType InterpInType
            {
                set { this.interpInType = value; }
            }

            
            public CurveCameraComponent.InterpType InterpOutType
            {
                set { this.interpOutType = value; }
            }

            
            public Vector3 InterpInDirection
            {
                set
                {
                }
            }

            
            public Vector3 InterpOutDirection
            {
                set
                {
                }
            }
        }
    }
}
