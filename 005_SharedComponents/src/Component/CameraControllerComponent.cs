/*
 * Declares a camera controller component that holds a current camera, a main camera and the main
 * camera's container object. It offers camera switching through SetCamera, and takes part in the
 * component lifecycle through OnCreate, OnActivate and OnDeactivate.
 */
using Ixtarex.Engine;
using SharedComponents.Utilities.Animation;

namespace SharedComponents.Component
{
    [Component("CameraController", false)]
    [KeepInHeadlessMode(false)]
    public class CameraControllerComponent : global::Ixtarex.Engine.Component
    {
        private CameraComponent _currentCamera;
        private CameraComponent _mainCamera;
        private GameObject _mainCameraContainer;

        public CameraComponent CurrentCamera
        {
            set
            {
            }
        }

        /// <summary>
        /// When called without the optional arguments, the switch uses a duration of 500, no delay
        /// and a null ease delegate.
        /// </summary>
        public void SetCamera(CameraComponent value, uint duration = 500, uint delay = 0, CinematicEaseDelegate ease = null)
        {
        }

        public override void OnActivate()
        {
        }

        public override void OnDeactivate()
        {
        }

        protected override void OnCreate()
        {
        }
    }
}
