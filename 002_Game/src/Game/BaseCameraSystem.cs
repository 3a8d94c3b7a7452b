using Ixtarex.Engine;

namespace Game
{
    /// <summary>An event of a camera system (the cinematic camera's end).</summary>
    public delegate void OnCameraEvent();

    /// <summary>
    /// A camera system as a component: the camera it drives, and the init, enter and exit steps
    /// that each system fills.
    /// </summary>
    public abstract class BaseCameraSystem : Component, ICameraSystem
    {
        public CameraComponent Camera { get; set; }

        public virtual void Init()
        {
        }

        public virtual void Enter()
        {
        }

        public virtual void Exit()
        {
        }
    }
}
