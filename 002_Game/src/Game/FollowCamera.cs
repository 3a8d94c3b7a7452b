/*
 * Drives a camera in one of two ways. With a config set, it plays the config's timeline. Otherwise
 * it follows interest points held by the CameraComponent: it pans the interest focal point toward
 * their mean, moves the camera and adjusts the field of view so the points fit, then derives a
 * focus distance. Init fetches or adds the CameraComponent, applies clip planes, clears the config
 * and runs SwitchCamera. OnDeactivate arms reinit, which ReinitWhenRequired consumes at the start
 * of the next OnUpdate. NaN in the focus, position or FOV also arms it. OnUpdate reads camera
 * fields before any null check, so Init must have run first.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Util;
using Ixtarex.Logs;

namespace Game
{
    [Aspect(Ixtarex.Aspects.Aspect.Type.Singleton)]
    public class FollowCamera : Component
    {
        protected bool initialised;
        
        protected FollowCameraConfig config;
        
        protected CameraComponent camera;
        protected float fovVelocity;
        protected float ballFirstContactTime;
        protected float ballOutOfParkTime;
        
        protected float ballFoulTime;
        
        protected float ballMaxDisplacement;
        
        /// <summary>
        /// Index 0 holds the pre time and index 1 the post time of the runner-scoring look.
        /// OnDeactivate resets both to -1.
        /// </summary>
        protected float[] lookAtRunnersTimes = new float[2];
        
        /// <summary>
        /// Set by deactivation, by NaN detection and by an empty interest point list. It is cleared
        /// by SwitchCamera.
        /// </summary>
        protected bool reinit;
        
        protected FollowCameraConfig.LocationType locationType;
        
        protected int locationIndex;
        
        protected float timeOfLastSwitch;
        
        private bool useFov;
        private bool drawInterestPoints;
        private bool drawInterestPointMeanPosition;
        
        private bool depthOfFieldEnabled;
        private bool useRunnerScoreCamera;
        private float panProgressTime;
        private float depthOfFieldIntensity;
        private float depthOfFieldWidth;
        private float targetSmoothMoveTime;
        private float fovSmoothMoveTimeForward;
        
        private float fovSmoothMoveTimeBackward;
        private int interestPointStepCount;
        
        private float interestPointTimeStep;
        private float initialSwitchCameraDelay;
        private float minCameraSwitchFrequency;
        private bool switchToFarthestCamera;
        private float grassLineDistance;
        
        private float minSwitchDistance;
        private float extraFovDeg;
        private float progressDelayToFov;
        private float near;
        private float far;
        private float preGrassLineMinFovDeg;

        private bool m_ManualCamera = false;

        public bool UseFov
        {
            set { this.useFov = value; }
        }
        
        public bool DrawInterestPoints
        {
            set { this.drawInterestPoints = value; }
        }
        
        public bool DrawInterestPointMeanPosition
        {
            set { this.drawInterestPointMeanPosition = value; }
        }
        
        public bool DepthOfFieldEnabled
        {
            set { this.depthOfFieldEnabled = value; }
        }
        
        public bool UseRunnerScoreCamera
        {
            set { this.useRunnerScoreCamera = value; }
        }
        
        public float DepthOfFieldIntensity
        {
            set { this.depthOfFieldIntensity = value; }
        }
        
        public float DepthOfFieldWidth
        {
            set { this.depthOfFieldWidth = value; }
        }
        
        public float TargetSmoothMoveTime
        {
            set { this.targetSmoothMoveTime = value; }
        }
        
        public float FovSmoothMoveTimeForward
        {
            set { this.fovSmoothMoveTimeForward = value; }
        }
        
        public float FovSmoothMoveTimeBackward
        {
            set { this.fovSmoothMoveTimeBackward = value; }
        }
        
        public float InterestPointTimeStep
        {
            set { this.interestPointTimeStep = value; }
        }
        
        public int InterestPointStepCount
        {
            set { this.interestPointStepCount = value; }
        }
        
        public float InitialSwitchCameraDelay
        {
            set { this.initialSwitchCameraDelay = value; }
        }
        
        public float MinCameraSwitchFrequency
        {
            set { this.minCameraSwitchFrequency = value; }
        }
        
        public float GrassLineDistance
        {
            set { this.grassLineDistance = value; }
        }
        
        public bool SwitchToFarthestCamera
        {
            set { this.switchToFarthestCamera = value; }
        }
        
        public float MinSwitchDistance
        {
            set { this.minSwitchDistance = value; }
        }
        
        public Angle ExtraFov
        {
            set { this.extraFovDeg = value.Deg; }
        }
        
        public float ProgressDelayToFov
        {
            set { this.progressDelayToFov = value; }
        }
        
        public float Near
        {
            set { this.near = value; }
        }
        
        public float Far
        {
            set { this.far = value; }
        }
        
        public float MaxBallInterestPointHeight
        {
            set
            {
                
            }
        }
        
        public float LookAtRunnerScoringPreTime
        {
            set { this.lookAtRunnersTimes[0] = value; }
        }
        
        public float LookAtRunnerScoringPostTime
        {
            set { this.lookAtRunnersTimes[1] = value; }
        }
        
        public Angle PreGrassLineMinFov
        {
            set { this.preGrassLineMinFovDeg = value.Deg; }
        }
        
        public Angle ExtraFovWhenSwitchFromRunnerScoredCamera
        {
            set
            {
            }
        }
        
        public void Init()
        {
            this.initialised = true;
            
            CameraComponent cameraComponent = this.GameObject.GetComponent<CameraComponent>();
            if ( cameraComponent == null )
            {
                // The component is added when the object has none, so every later step has a
                // camera to configure.
                cameraComponent = this.GameObject.AddComponent<CameraComponent>() as CameraComponent;
            }
            
            cameraComponent.FarClip = this.far;
            cameraComponent.NearClip = this.near;
            // Starts the camera at half the near clip distance above the origin. A near clip of 1
            // gives height 0.5.
            cameraComponent.CameraPos = new Vector3( 0.0f, this.near / 2.0f, 0.0f );
            
            cameraComponent.DepthOfFieldIntensity = this.depthOfFieldIntensity;
            cameraComponent.DepthOfFieldEnabled = false;
            
            this.camera = cameraComponent;
            
            this.config = null;
            
            // SwitchCamera resets the ball timers only if reinit is already set.
            this.SwitchCamera();
        }
        
        public override void OnDeactivate()
        {
            this.fovVelocity = 0.0f;
            this.ballFirstContactTime = float.NegativeInfinity;
            this.ballOutOfParkTime = float.NegativeInfinity;
            this.ballMaxDisplacement = float.NegativeInfinity;
            this.ballFoulTime = float.NegativeInfinity;
            this.reinit = true;
            
            this.lookAtRunnersTimes[0] = -1.0f;
            this.lookAtRunnersTimes[1] = -1.0f;
            
            this.m_ManualCamera = false;
            // Goes through the property, so this just stores 36000 in minCameraSwitchFrequency.
            this.MinCameraSwitchFrequency = 36000.0f;
        }

        
        public override void OnEditorUpdate()
        {
            // Init runs here only once camera is already set, so this method never performs the
            // first Init itself.
            if (this.camera != null)
            {
                if (!this.initialised)
                {
                    this.Init();
                }
                
                FovCameraConfig fovCameraConfig = this.config as FovCameraConfig;
                if (fovCameraConfig != null)
                {
                    // Init clears config, which is why the cast reference is kept in a local and
                    // reassigned on the next line.
                    this.Init();
                    this.config = fovCameraConfig;
                    this.camera.FocusPoint = fovCameraConfig.Target;
                    // Uses the same half-near-clip lift as Init.
                    this.camera.CameraPos = fovCameraConfig.Location + new Vector3(0.0f, this.near / 2.0f, 0.0f);
                    this.camera.Fov = fovCameraConfig.Fov;
                    
                    fovCameraConfig.DrawDebug();
                }
            }
        }

        
        public override void OnUpdate()
        {
            this.ReinitWhenRequired();
            
            // NaN is checked after ReinitWhenRequired has already run this frame, so a reinit
            // armed here takes effect next frame.
            if (this.camera.FocusPoint.X.IsNaN() || this.camera.FocusPoint.Y.IsNaN() || this.camera.FocusPoint.Z.IsNaN())
            {
                this.reinit = true;
            }
            
            if (this.camera.CameraPos.X.IsNaN() || this.camera.CameraPos.Y.IsNaN() || this.camera.CameraPos.Z.IsNaN())
            {
                this.reinit = true;
            }
            
            if (this.camera.Fov.Deg.IsNaN())
            {
                this.reinit = true;
            }
            
            // Manual mode skips all per-frame updating but still lets the NaN checks arm a reinit.
            if ( this.m_ManualCamera == true )
            {
                return;
            }
            
            if (this.config != null)
            {
                float time;
                // Config playback is driven by the timeline's "global" clock time.
                time = this.config.Timeline.GetClock("global").CurrentTime.RawValue;
                this.config.Update(time);
            }
            else if (this.camera != null)
            {
                // Order matters: the pan moves the interest focal point before the FOV fit reads
                // camera state, and the focus distance is computed last from the fitted FOV.
                this.DrawCameraInterestPoints();
                this.UpdateInterestPoints();
                this.PanTowardInterestPointsMean();
                this.FitInterestPointsInFov();
                this.PutDofAtInterestPointMean();
            }
        }

        
        protected virtual void UpdateInterestPoints()
        {
        }

        protected void CalculateMeanIntrestPoint()
        {
            
        }

                
        private void SwitchToManualCamera()
        {
        }
        
        private void SwitchCamera()
        {
            if (this.reinit)
            {
                this.ballFirstContactTime = float.NegativeInfinity;
                this.ballOutOfParkTime = float.NegativeInfinity;
                this.ballMaxDisplacement = float.NegativeInfinity;
                this.ballFoulTime = float.NegativeInfinity;
                this.reinit = false;
            }
        }
        
        private void AddAthleteInterestPoint( AthleteVisual athlete, float time )
        {
        }

        private void ReinitWhenRequired()
        {
            // The request is captured before SwitchCamera clears reinit, so the config reset below
            // still runs on the frame the reinit was requested.
            bool flag = this.reinit;
            
            if (flag)
            {
                this.SwitchCamera();
            }
            
            if ((this.reinit || flag) && this.config != null)
            {
                if (this.config is FovCameraConfig)
                {
                    Logs.Log.Print("Re-init of last FoV position \n");
                    
                    // For an FoV config, the timeline restarts and its global clock is paused.
                    this.config.Timeline.Reset();
                    this.config.Timeline.GetClock("global").SetPace( Clock.Pace.Paused );
                }
            }
        }
        
        private void DrawCameraInterestPoints()
        {
        }

        
        private void PanTowardInterestPointsMean()
        {
            // A smoothing time of about zero snaps the focal point straight to the mean.
            if (this.targetSmoothMoveTime.IsApproximately(0.0f))
            {
                this.camera.InterestPointFocalPoint = this.camera.InterestPointMean;
            }
            else
            {
                float progress = this.camera.Progress;
                float distanceToMean = (this.camera.InterestPointMean - this.camera.InterestPointFocalPoint).Magnitude;
                // This step is zero when panProgressTime is at most 0.01.
                float progressStep = (this.panProgressTime <= 0.01f) ? 0.0f : (GAME_INSTANCE.DeltaTime.Seconds * this.progressDelayToFov / this.panProgressTime);
                float progressRatio = MathUtils.Clamp(MathUtils.GetProgressFreeRatio(progress, this.progressDelayToFov, progressStep), 0.0f, 0.5f);
                float moveStep = (this.targetSmoothMoveTime <= 0.01f) ? 0.0f : (GAME_INSTANCE.DeltaTime.Seconds / this.targetSmoothMoveTime);
                // progressRatio is capped at 0.5, so the factor is at least half the distance
                // before the cap at 1. Example: dt 0.02 and smooth time 0.5 give moveStep 0.04. A
                // distance of 3 with ratio 0.2 clamps the factor to 1, so the focal point moves 4%
                // per frame. A distance of 0.5 with ratio 0 halves that.
                float distanceFactor = MathUtils.Clamp(distanceToMean * (1.0f - progressRatio) , 0.0f, 1.0f);

                this.camera.InterestPointFocalPoint = Vector3.Lerp(this.camera.InterestPointFocalPoint, this.camera.InterestPointMean, moveStep * distanceFactor);
                // An empty interest point list arms a reinit for the next frame.
                this.reinit = (this.reinit || this.camera.InterestPoints.Count == 0);
            }
        }
        
        private void FitInterestPointsInFov()
        {
            Angle fov;
            Vector3 viewDirection;
            
            // Without useFov, the code skips to the end, zeroing the focus velocity angle and
            // damping the FOV velocity to a quarter each call.
            if (this.useFov )
            {
                double maxInterestAngle = ( double )this.camera.InterestPointsMaxAngle.ToDouble();
                float minFov = this.preGrassLineMinFovDeg;
                float maxFov = minFov + this.extraFovDeg;
                // The lower bound is half of preGrassLineMinFov. With a minimum of 40 and extra
                // 10, the clamp range is 20 to 50 degrees.
                float underTrackingFov = minFov - this.preGrassLineMinFovDeg / 2.0f;
                
                // The target is the mean of the current FOV and twice the largest interest angle.
                // A FOV of 40 with a max angle of 30 gives 50.
                float targetFov = ( float )( ( double )this.camera.Fov.ToDeg() + ( double )this.camera.InterestPointsMaxAngle.ToDeg() * 2.0f ) * 0.5f;
                float clampedFov = MathUtils.Clamp( targetFov ,underTrackingFov, maxFov );
                
                Angle aspectRatioFov;
                this.camera.GetAspectRatioFov( out fov, out aspectRatioFov );
                double fovRadians = ( double )fov.ToDouble();
                double aspectFovRadians = ( double )aspectRatioFov.ToDouble();
                
                viewDirection = this.camera.CameraPos - this.camera.FocusPoint;
                // The view direction is flattened to the horizontal before normalising, and the
                // side axis is perpendicular to it around UnitY.
                viewDirection = viewDirection.WithY( 0.0f );
                viewDirection = Vector3.Normalize( viewDirection );
                Vector3 sideDirection = Vector3.Perpendicular( viewDirection, Vector3.UnitY );
                
                // The camera slides toward the line through the mean along the side axis by
                // 0.0625·dt per frame, about 0.1% at 16 ms. Frames longer than a second keep the
                // position unchanged.
                Vector3 basePosition = ( GAME_INSTANCE.DeltaTime.Seconds > 1.0f ) ? this.camera.CameraPos : Vector3.Lerp( this.camera.CameraPos, MathUtils.ClosestPointOnLine( this.camera.CameraPos, this.camera.InterestPointMean, this.camera.InterestPointMean + sideDirection ), 0.0625f * GAME_INSTANCE.DeltaTime.Seconds );
                
                // The fit position steps back along the view direction by the larger of two
                // values. One is twice the distance to the extreme X or Z point. The other is the
                // mean's distance divided by sin(1.4142·fov), with the angle clamped between one
                // degree and π/2 radians.
                Vector3 fitPosition = basePosition + viewDirection * MathUtils.Max(  MathUtils.Max( ( new Vector3( this.camera.InterestPointsExtremeX, 0.0f, this.camera.InterestPointMean.Z ) - basePosition ).Magnitude, ( new Vector3( this.camera.InterestPointMean.X, 0.0f, this.camera.InterestPointsExtremeZ ) - basePosition ).Magnitude ) * 2.0f, ( this.camera.InterestPointMean - basePosition ).Magnitude / ( float )System.Math.Sin( MathUtils.Clamp( fovRadians * 1.4142f, 0.017453292519943295, 1.5707963267948966 ) ) );
                
                Vector3 blendedFocus = Vector3.Lerp( this.camera.FocusPoint, this.camera.InterestPointMean, 0.25f );
                Vector3 blendedDirection = Vector3.Normalize( blendedFocus - basePosition );
                
                // When the current focus and the interest mean differ by more than π/6, the
                // pullback starts 500 units behind the base position, away from the midpoint of
                // the max-X and max-Z points. Otherwise it starts at the camera position.
                Vector3 pullbackOrigin = ( System.Math.Abs( GameCamera.Angle( this.camera.FocusPoint - this.camera.CameraPos, this.camera.InterestPointMean - this.camera.CameraPos ) ) > 0.5235987755982988f ) ? basePosition - Vector3.Normalize( this.camera.CameraPos - Vector3.Lerp( this.camera.InterestPointsMaxX, this.camera.InterestPointsMaxZ, 0.5f ) ) * 500.0f : this.camera.CameraPos;
                
                Vector3 pullbackPosition = pullbackOrigin + blendedDirection * MathUtils.Max(  MathUtils.Max( ( new Vector3( this.camera.InterestPointsExtremeX, 0.0f, this.camera.InterestPointMean.Z ) - pullbackOrigin ).Magnitude, ( new Vector3( this.camera.InterestPointMean.X, 0.0f, this.camera.InterestPointsExtremeZ ) - pullbackOrigin ).Magnitude ) * 2.0f, ( blendedFocus - pullbackOrigin ).Magnitude / ( float )System.Math.Sin( MathUtils.Clamp( aspectFovRadians * 2.0f * 1.4142001628875732, 0.017453292519943295, 1.5707963267948966 ) ) );
                
                float progress = this.camera.Progress;
                float fovProgressRatio = MathUtils.Clamp( MathUtils.GetProgressFreeRatio( progress, 0.5f, ( this.progressDelayToFov <= 0.01f ) ? 0.0f : ( GAME_INSTANCE.DeltaTime.Seconds / this.progressDelayToFov ) ), 0.0f, 1.0f );
                         
                this.camera.CameraPos = basePosition;
                
                // The pullback applies only if the largest interest angle exceeds half the clamped
                // FOV in radians, the progress ratio is below 1, the fit is finite and the
                // pullback is nearer the world origin than the fit. It is weighted by 1 minus that
                // ratio.
                if ( maxInterestAngle > ( double )clampedFov / 2.0 * 0.0174532924169301 && fovProgressRatio < 1.0f && !fitPosition.IsInf() && pullbackPosition.Magnitude < fitPosition.Magnitude)
                {
                    this.camera.CameraPos = Vector3.Lerp( basePosition, pullbackPosition, 1.0f - fovProgressRatio );
                }
                Angle newFov;
                Angle newAspectRatioFov;
                this.camera.GetAspectRatioFov( out newFov, out newAspectRatioFov );
                double newFovRadians = ( double )newFov.ToDouble();
                
                if ( maxInterestAngle > ( double )clampedFov / 2.0 * 0.0174532924169301 && !float.IsInfinity( fitPosition.X ) && !float.IsNaN( fitPosition.X ) )
                {
                    // The camera then moves toward the fit position by the ratio of the current
                    // FOV to the clamped FOV, limited to 0 through 1.
                    this.camera.CameraPos = Vector3.Lerp( this.camera.CameraPos, fitPosition, ( float )MathUtils.Clamp( newFovRadians / ( clampedFov * 0.0174532924169301 ), 0.0, 1.0 ) );
                }
                
                // The focus point is shifted by the same offset as the camera, so the view
                // direction is preserved.
                this.camera.FocusPoint += this.camera.CameraPos - basePosition;
                Angle targetFovAngle;
                // Overflow widens the FOV by twice the excess; otherwise it narrows by half the
                // spare. With a clamp of 50, a max angle of 30 adds 10 degrees and a max angle of
                // 20 removes 2.5.
                if ( ( double )this.camera.InterestPointsMaxAngle.ToDouble() > ( double )clampedFov / 2.0 * 0.0174532924169301 )
                {
                    targetFovAngle = this.camera.Fov + Angle.FromDeg( ( float )( ( ( double )this.camera.InterestPointsMaxAngle.ToDeg() - ( double )clampedFov / 2.0 ) * 2.0 ) );
                }
                else
                {
                    targetFovAngle = this.camera.Fov - Angle.FromDeg( ( float )( ( clampedFov / 2.0f - ( double )this.camera.InterestPointsMaxAngle.ToDeg() ) / 2.0 ) );
                }
                
                this.camera.FocusPointVelocityAngle = ( float )System.Math.Cos( this.camera.FocusPointVelocityAngle ) * GAME_INSTANCE.DeltaTime.Seconds;
                // The two blends differ only in their smoothing time. Both step toward the target,
                // capped at the pre-grass-line minimum plus the extra FOV.
                Angle backwardFov = Angle.Lerp( this.camera.FovVelocityVelocityAngle, Angle.Min( targetFovAngle, Angle.FromDeg( this.preGrassLineMinFovDeg + this.extraFovDeg ) ) - this.camera.Fov, ( this.fovSmoothMoveTimeBackward <= 0.01f ) ? 0.0f : ( GAME_INSTANCE.DeltaTime.Seconds / this.fovSmoothMoveTimeBackward ) );
                Angle forwardFov = Angle.Lerp( this.camera.FovVelocityVelocityAngle, Angle.Min( targetFovAngle, Angle.FromDeg( this.preGrassLineMinFovDeg + this.extraFovDeg ) ) - this.camera.Fov, ( this.fovSmoothMoveTimeForward <= 0.01f ) ? 0.0f : ( GAME_INSTANCE.DeltaTime.Seconds / this.fovSmoothMoveTimeForward ) );
                // The progress ratio picks between the two blends: 0 uses only the backward blend
                // and 1 only the forward blend.
                this.camera.Fov += Angle.Lerp( backwardFov, forwardFov, MathUtils.Clamp( MathUtils.GetProgressFreeRatio( progress, this.progressDelayToFov, ( this.progressDelayToFov <= 0.01f ) ? 0.0f : ( GAME_INSTANCE.DeltaTime.Seconds / this.progressDelayToFov ) ), 0.0f, 1.0f ) );
                return;
            }
            
            this.camera.FocusPointVelocityAngle = 0.0F;
            
            this.camera.FovVelocityVelocityAngle = Angle.FromDeg( ( float )( this.camera.FovVelocityVelocityAngle.ToDouble() * 0.25 ) );
        }

        
        private void PutDofAtInterestPointMean()
        {
            if (!this.depthOfFieldEnabled)
            {
                return;
            }
            
            float focusDistance;
            
            // When the points span under 3 degrees, a tan-based formula on the FOV and camera
            // progress is used. Otherwise the distance to the mean is scaled by depthOfFieldWidth
            // and sin of the aspect FOV over √2, capped at π/2. Example: distance 40, width 0.5
            // and aspect FOV 0.6 rad give 40 · 0.5 · sin(0.424) ≈ 8.2.
            if (this.camera.InterestPointsMaxAngle.ToDeg() < 3.0f)
            {
                focusDistance = 28.0f * (float)System.Math.Tan(System.Math.Min(this.camera.Fov.ToDouble() / 2.0, (double)(float)System.Math.PI / 2.0) - this.camera.Fov.ToDouble() * (double)(1.2f + MathUtils.GetProgressFreeRatio(this.camera.Progress, 0.8f, 0.9f) / 2.0f));
            }
            else
            {
                Vector3 cameraToMean = this.camera.CameraPos - this.camera.InterestPointMean;
                float distanceToMean = cameraToMean.Magnitude;
                Angle fov;
                Angle aspectRatioFov;
                this.camera.GetAspectRatioFov(out fov, out aspectRatioFov);
                focusDistance = distanceToMean * this.depthOfFieldWidth * (float)System.Math.Sin(System.Math.Min(aspectRatioFov.ToDouble() / (double)(float)System.Math.Sqrt(2.0), (double)(float)System.Math.PI / 2.0));
            }
            // The computed distance is stored in minSwitchDistance.
            this.minSwitchDistance = focusDistance;
        }
    }
}
