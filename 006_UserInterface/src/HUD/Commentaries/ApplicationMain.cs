/*
 * Gathers app-level services. An input manager result raises controller and mouse input events.
 * Assets load by path, with a success and a failure callback, and SWFs load from a string. An
 * Action<object> can be passed for thread execution, and a static OnFocusGained action is shared
 * program-wide.
 */
using Ixtarex.Engine;
using System;

namespace UserInterface.HUD.Commentaries
{
    public class ApplicationMain
    {
        public ApplicationMain.GetInputManagerResult GetInputManager()
        {
            return default;
        }

        /// <summary>
        /// Instance is a method, not a property, so it is reached as ApplicationMain.Instance().
        /// </summary>
        public static ApplicationMain Instance()
        {
            return default;
        }

        /// <summary>
        /// onLoaded receives the loaded MovieClip, while onFailed takes no arguments.
        /// </summary>
        public void LoadImageGlobalAsset(string avatarPath, Action<Ixtarex.Engine.UI.Flash.Display.MovieClip> onLoaded, Action onFailed)
        {
        }

        public object LoadSWF(string value0)
        {
            return default;
        }

        public object OnThreadExecution(Action<object> value0)
        {
            return default;
        }

        public static Action OnFocusGained { get; set; }

        public class GetInputManagerResult
        {
            public event Action<Gamepad.InputSource, InputManager.InputEventType, bool> OnControllerInputPerformed;

            public event Action<InputEvent> OnMouseInputPerformed;
        }
    }
}
