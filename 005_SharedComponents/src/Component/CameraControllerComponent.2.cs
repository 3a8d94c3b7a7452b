/*
 * Keeps one real render camera, a child object named "Main Camera", and makes it follow whichever
 * CameraComponent is chosen as current, so other cameras act only as targets for pose and lens
 * settings. OnCreate finds or builds that child before anything else, since SetCamera, OnActivate
 * and OnDeactivate all use it. The first chosen camera is snapped to, and later switches are
 * tweened. Activation copies the current camera's pose and lens onto the real camera and flags it
 * as Main; deactivation clears that flag.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.Utilities.Animation;

namespace SharedComponents.Component
{
	[ComponentAttribute("CameraController", false)]
	[KeepInHeadlessMode(false)]
	public class CameraControllerComponent : Ixtarex.Engine.Component
	{
		/// <summary>
		/// The real camera that renders; every chosen camera only lends it a transform and lens
		/// values.
		/// </summary>
		private CameraComponent _mainCamera;

		private GameObject _mainCameraContainer;

		private CameraComponent _currentCamera;
		/// <summary>
		/// Setting this always goes through SetCamera with its default 500 duration, no delay and
		/// no ease.
		/// </summary>
		public CameraComponent CurrentCamera
		{
			get
			{
				return _currentCamera;
			}
			set
			{
				SetCamera(value);
			}
		}

        protected override void OnCreate()
        {
            base.OnCreate();

            // An existing child named "Main Camera" is reused, so reloading the object does not
            // pile up duplicate containers.
            if ((_mainCameraContainer = this.GameObject.GetChildByName("Main Camera")) == null)
                _mainCameraContainer = this.GameObject.AddGameObject(null, "Main Camera");
            
            // The container is locked and left out of saving because it is rebuilt here on every
            // create.
            _mainCameraContainer.Locked    = true;
            _mainCameraContainer.CanSave = false; 
            _mainCamera = _mainCameraContainer.GetComponent<CameraComponent>() ?? _mainCameraContainer.AddComponent<CameraComponent>();
        }

        /// <summary>
        /// The first camera chosen is snapped to at once, copying transform and all lens values.
        /// Later switches tween only the container's world transform, so FOV, near, far and aspect
        /// ratio stay those of the first camera. Passing null with a camera already set moves
        /// nothing and just clears the current camera.
        /// </summary>
        public void SetCamera(CameraComponent value, UInt32 duration = 500 , UInt32 delay = 0, CinematicEaseDelegate ease = null)
		{			    
			if (_currentCamera == value)
				return;

            if (_mainCamera != null)
            {
                if (_currentCamera == null)
                {
                    _mainCameraContainer.WorldTransform = value.GameObject.WorldTransform;

                    _mainCamera.FOV         = value.FOV;
                    _mainCamera.FOVMode     = value.FOVMode;
                    _mainCamera.Far         = value.Far;
                    _mainCamera.Near        = value.Near;
                    _mainCamera.AspectRatio = value.AspectRatio;
                }
                else if(value != null) //Prevent tween crash
                {

                    CinematicTween.To(_mainCameraContainer, duration, new CinematicTween.Args()
                    {
                        Ease = ease,
                        Delay = delay,
                        Transform = value.GameObject.WorldTransform,
                        UseWorldTransform = true,
                    });
                }
            }
            _currentCamera = value;
		}
		
		public override void OnActivate()
		{
			base.OnActivate();
			// Reapplies pose and lens in full, since any tween or earlier state is not trusted to
			// match on reactivation.
			if (CurrentCamera != null)
			{
				_mainCameraContainer.WorldTransform = CurrentCamera.GameObject.WorldTransform;

				_mainCamera.FOV = CurrentCamera.FOV;
				_mainCamera.FOVMode = CurrentCamera.FOVMode;
				_mainCamera.Far = CurrentCamera.Far;
				_mainCamera.Near = CurrentCamera.Near;
				_mainCamera.AspectRatio = CurrentCamera.AspectRatio;
			}
			_mainCamera.Main = true;
		}
		
		public override void OnDeactivate()
		{
			_mainCamera.Main = false;
			base.OnDeactivate();
		}
	}
}
