/*
 * Moves a camera to follow a tracked ball while keeping focus on the ball's "camerafocus" locator.
 * SetTrackedBall fixes an upward-facing plane through the ball's position at that moment, and its
 * point serves as the origin for every distance. While the ball is within maxDistanceFromOrigin of
 * that origin, OnUpdate either places the camera directly on the origin-to-ball line or eases it
 * toward a goal point above the origin, depending on the move state. SetTrackedBall and
 * OnDeactivate use the camera field without a null check, so Init must have run first; OnUpdate
 * and OnEditorUpdate call Init lazily. Depth of field is switched on when a ball is set and off
 * when it is cleared or the component deactivates.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace Game
{
    [Aspect(Ixtarex.Aspects.Aspect.Type.Singleton)]
    public class BallTrackingCamera : Component
    {
        /// <summary>
        /// Stopped is left only when the ball moves beyond maxTetherDistance. In the non-Stationary
        /// path, a Stopped camera snaps to the goal point instead of easing toward it.
        /// </summary>
        public enum MoveState
        {
            Stationary,
            Teathered,
            Stopped
        };

        private bool useFov;
        private float tetherSlack;
        private float cameraBarrierBorder;
        private float cameraBarrierStoppingPoint;
        private float maxDistanceFromOrigin;
        private float maxTetherDistance;
        private float tetherChaseSpeed;
        private float elasticityExponent;
        private float stopThreshold;
        /// <summary>
        /// Kept in step with stopThreshold by the StopThreshold setter. It has no setter of its
        /// own.
        /// </summary>
        private float stopThresholdSquared;
        private float depthOfFieldIntensity;
        private bool m_initialised;
        private CameraComponent m_camera;
        private BallVisual m_trackedBall;
        private MoveState m_moveState;
        /// <summary>
        /// Plane with normal UnitY through the ball's position when tracking began. OnUpdate uses
        /// its PlaneCoord as the origin for all distances.
        /// </summary>
        private Plane m_trackingStartPlane;
        
        public bool UseFov
        {
            set { this.useFov = value; }
        }

        
        [ExposeVar]
        public float TetherSlack
        {
            set { this.tetherSlack = value; }
        }

        
        [ExposeVar]
        public float CameraBarrierBorder
        {
            set { this.cameraBarrierBorder = value; }
        }

        
        [ExposeVar]
        public float CameraBarrierStoppingPoint
        {
            set { this.cameraBarrierStoppingPoint = value; }
        }

        
        [ExposeVar]
        public float MaxDistanceFromOrigin
        {
            set { this.maxDistanceFromOrigin = value; }
        }

        
        [ExposeVar]
        public float MaxTetherDistance
        {
            set { this.maxTetherDistance = value; }
        }

        
        [ExposeVar]
        public float TetherChaseSpeed
        {
            set { this.tetherChaseSpeed = value; }
        }

        
        [ExposeVar]
        public float ElasticityExponent
        {
            set { this.elasticityExponent = value; }
        }

        
        [ExposeVar]
        public float StopThreshold
        {
            set 
            { 
                this.stopThreshold = value; 
                // For example, a threshold of 0.5 stores 0.25 here.
                this.stopThresholdSquared = this.stopThreshold * this.stopThreshold;
            }
        }

        
        [ExposeVar]
        public float StopThresholdSquared
        {
            get { return this.stopThresholdSquared; }
        }

        
        public float DepthOfFieldIntensity
        {
            set 
            { 
                this.depthOfFieldIntensity = value;
                // The value is stored even when no camera exists yet, so SetTrackedBall can apply
                // it later. DepthOfFieldWidth is not stored, so a width set before Init is lost.
                if ( this.m_camera != null )
                {
                    this.m_camera.DepthOfFieldIntensity = value;
                }
            }
        }

        
        public float DepthOfFieldWidth
        {
            set
            {
                if ( this.m_camera != null )
                {
                    this.m_camera.DepthOfFieldWidth = value;
                }
            }
        }

        
        public void Init()
        {
            this.m_initialised = true;
            this.m_camera = GameObject.GetComponent<CameraComponent>();
            this.m_camera.Progress = 0.0f;
            
            // A border of about zero is replaced by a tiny positive value. The clamp bounds in the
            // Stationary case then sit just above maxDistanceFromOrigin instead of on it.
            if (this.cameraBarrierBorder.IsApproximately(0.0f))
            {
                this.cameraBarrierBorder = 0.0000001f;
            }
            
            if (this.cameraBarrierStoppingPoint.IsApproximately(0.0f))
            {
                this.cameraBarrierStoppingPoint = 0.0000001f;
            }
        }
        
        public override void OnDeactivate()
        {
            this.m_initialised = false;
            this.m_camera.DepthOfFieldEnabled = false;
        }

        
        public override void OnEditorUpdate()
        {
            if (!this.m_initialised)
            {
                this.Init();
            }
        }

        
        /// <summary>
        /// With a ball, the camera focus follows the ball's locator and the camera position is
        /// updated by state. Without a ball, the camera looks at its own position.
        /// </summary>
        public override void OnUpdate()
        {
            if (!this.m_initialised)
            {
                this.Init();
            }
            
            if ( this.m_camera != null )
            {
                if ( this.m_trackedBall != null )
                {
                    Vector3 posOrigin = this.m_trackingStartPlane.PlaneCoord;
                    Vector3 posBall = this.m_trackedBall.Pos;
                    
                    Vector3 cam2Ball = posBall - posOrigin;
                    float distanceFromOrigin = cam2Ball.Magnitude;
                    
                    // Beyond maxDistanceFromOrigin, neither focus nor position is touched this
                    // frame, so the camera holds its last pose.
                    if ( distanceFromOrigin < this.maxDistanceFromOrigin )
                    {
                        Vector3 ballPos = this.m_trackedBall.AnimatedLocator( "camerafocus" ).GlobalWorldPosition;
                        this.m_camera.FocusPoint = ballPos;
                        
                        if ( this.m_moveState == MoveState.Stopped )
                        {
                            if ( distanceFromOrigin > this.maxTetherDistance )
                            {
                                this.m_moveState = MoveState.Teathered;
                            }
                        }
                        else if ( this.m_trackedBall.Vel.IsClose( Vector3.Zero, 0.0001f ) == false )
                        {
                            // Only the horizontal velocity is used for the look-ahead. The
                            // vertical component is dropped.
                            Vector3 moveVector = new Vector3( this.m_trackedBall.Vel.X, 0.0f, this.m_trackedBall.Vel.Z );
                            
                            // The look-ahead length is capped at tetherSlack times the current
                            // distance. With slack 0.1 and distance 20 the cap is 2, so a velocity
                            // of (3,0,4), length 5, is scaled to length 2.
                            float maxMove = this.tetherSlack * distanceFromOrigin;
                            if ( moveVector.Magnitude > maxMove )
                            {
                                moveVector = Vector3.Normalize( moveVector ) * maxMove;
                            }
                            
                            posBall += moveVector;
                            
                            // Distances are recomputed from the predicted position, so the clamp
                            // below can see values above maxDistanceFromOrigin.
                            cam2Ball = posBall - posOrigin;
                            distanceFromOrigin = cam2Ball.Magnitude;
                        }
                        
                        // Every state except Stopped is set to Stationary here, before the switch
                        // runs.
                        if ( this.m_moveState != MoveState.Stopped )
                        {
                            this.m_moveState = MoveState.Stationary;
                        }
                        
                        switch ( this.m_moveState )
                        {
                            case MoveState.Teathered:
                                {
                                    // Projects the offset from ball to plane point onto the plane
                                    // normal. It then compares the distance against the
                                    // slack-scaled projection plus maxTetherDistance.
                                    Vector3 ballToPlane = this.m_trackingStartPlane.PlaneCoord - posBall;
                                    float distToPlane = Vector3.Scalar( ballToPlane, this.m_trackingStartPlane.Normal );
                                    
                                    float teatherDistance = this.tetherSlack * distToPlane;
                                    if ( distanceFromOrigin <= teatherDistance + this.maxTetherDistance )
                                    {
                                        this.m_moveState = MoveState.Stopped;
                                    }
                                }
                                break;
                                
                            case MoveState.Stationary:
                                {
                                    // This returns a point on the plane, not an offset. Its
                                    // distance from the origin below is the ball's horizontal
                                    // distance.
                                    Vector3 ballToPlane = this.m_trackingStartPlane.NearestPointOnPlane( posBall );
                                    
                                    float clampedDistance;
                                    // Example with maxDistanceFromOrigin 30, border 2 and stopping
                                    // point 5: a distance of 40 clamps to 35, a distance of 20
                                    // rises to 32, and 33 is kept.
                                    if ( distanceFromOrigin > this.cameraBarrierStoppingPoint + this.maxDistanceFromOrigin )
                                    {
                                        clampedDistance = this.cameraBarrierStoppingPoint + this.maxDistanceFromOrigin;
                                    }
                                    else if ( distanceFromOrigin < this.cameraBarrierBorder + this.maxDistanceFromOrigin )
                                    {
                                        clampedDistance = this.cameraBarrierBorder + this.maxDistanceFromOrigin;
                                    }
                                    else
                                    {
                                        clampedDistance = distanceFromOrigin;
                                    }
                                    
                                    // The camera is placed on the origin-to-ball line at length
                                    // dist. With a clamp of 32, slack 0.1, horizontal distance 20
                                    // and distanceFromOrigin 20, dist is 16 + 2 = 18. The camera
                                    // then lands at origin + cam2Ball * 0.9.
                                    float dist = clampedDistance / 2.0f + this.tetherSlack * ( ballToPlane - posOrigin ).Magnitude;
                                    this.m_camera.CameraPos = posOrigin + cam2Ball * ( dist / distanceFromOrigin );
                                }
                                break;
                        }
                        
                        if ( this.m_moveState != MoveState.Stationary )
                        {
                            // The goal sits above the origin at half the ball's height.
                            Vector3 goalPoint = new Vector3( posOrigin.X, posBall.Y / 2.0f, posOrigin.Z );
                            Vector3 posToCamPos = this.m_camera.CameraPos - goalPoint;
                            float lengthOfVector = posToCamPos.Magnitude;
                            
                            // This is the frame's chase allowance. A camera already within it of
                            // the goal snaps there.
                            float magnitude = this.tetherChaseSpeed * GAME_INSTANCE.DeltaTime.Seconds;
                            
                            if ( this.m_moveState == MoveState.Stopped || ( posToCamPos.Magnitude < this.stopThresholdSquared ) )
                            {
                                this.m_camera.CameraPos = goalPoint;
                            }
                            else if ( lengthOfVector > magnitude )
                            {
                                // With elasticityExponent -2 and a 0.5 second frame, ratio = 1 -
                                // e^-1 ≈ 0.63. The camera then covers about 63% of the remaining
                                // gap.
                                float ratio = 1.0f - ( float )System.Math.Exp( this.elasticityExponent * ( double )GAME_INSTANCE.DeltaTime.Seconds );
                                this.m_camera.CameraPos = this.m_camera.CameraPos + ( ( goalPoint - this.m_camera.CameraPos ) * ratio );
                            }
                            else
                            {
                                this.m_camera.CameraPos = goalPoint;
                            }
                        }
                    }
                }
                else
                {
                    this.m_camera.FocusPoint = this.m_camera.CameraPos;
                }
            }
        }

        
        public void SetTrackedBall( BallVisual ball )
        {
            // Passing the ball already tracked does nothing, so the tracking plane is not
            // re-anchored.
            if ( this.m_trackedBall != ball )
            {
                if ( ball != null )
                {
                    this.m_trackedBall = ball;
                    this.m_trackingStartPlane = new Plane( this.m_trackedBall.Pos, Vector3.UnitY );
                    
                    this.m_moveState = MoveState.Stationary;
                    // The camera's height is set to zero when tracking starts.
                    this.m_camera.CameraPos = this.m_camera.CameraPos.WithY( 0.0f );
                    this.m_camera.FocusPoint = this.m_trackedBall.AnimatedLocator( "camerafocus" ).GlobalWorldPosition;
                    
                    // Applies the intensity stored by the DepthOfFieldIntensity setter, which may
                    // have been set before a camera existed.
                    this.m_camera.DepthOfFieldIntensity = this.depthOfFieldIntensity;
                    this.m_camera.DepthOfFieldEnabled = true;
                }
                else
                {
                    this.m_trackedBall = null;
                    
                    this.m_camera.DepthOfFieldEnabled = false;
                }
            }
        }
    }
}
