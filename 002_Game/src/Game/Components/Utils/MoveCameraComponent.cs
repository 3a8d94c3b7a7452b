/*
 * Pans the world's main camera across the horizontal plane as the user drags on a touchpad. After
 * start, an input hook sends events to ProcessInput. On Began it stores the touch point; on each
 * Moved it turns the change since that point into an X/Z offset on the camera. OnStop and Dispose
 * both release the hook, and the null check makes the later call do nothing.
 */
using System;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;

namespace Game.Components.Utils
{
    [Component("Utils/MoveCameraComponent")]
    public sealed class MoveCameraComponent : Ixtarex.Engine.Component, IDisposable
    {
        private InputHook inputHook;
        public float MoveSpeed { get; set; } = 6.0f;
        private Vector2 m_lastPos;

        public override void OnPostStart()
        {
            base.OnPostStart();
            inputHook = new InputHook(ProcessInput, 100, World);
        }

        public override void OnStop()
        {
            base.OnStop();
            if (inputHook != null)
            {
                inputHook.Dispose();
                inputHook = null;
            }
        }

        public void Dispose()
        {
            if (inputHook != null)
            {
                inputHook.Dispose();
                inputHook = null;
            }
        }

        private bool ProcessInput(InputEvent i_event)
        {
            switch (i_event.eventType)
            {
                case InputEventType.Touchpad_Began:
                    {
                        var e = (TouchPadEvent)i_event;
                        m_lastPos = e.GetNormalizedPoint();
                        return true;
                    }
                case InputEventType.Touchpad_Moved:
                    {
                        var e = (TouchPadEvent)i_event;
                        Vector2 pos = e.GetNormalizedPoint();
                        // Last minus current moves the camera against the drag: going from 0.5 to
                        // 0.6 on X gives -0.1, and with MoveSpeed 6 that is -0.6 along world X;
                        // screen Y drives world Z.
                        Vector2 delta = m_lastPos - pos;
                        delta *= MoveSpeed;

                        if (World.MainCamera != null)
                        {
                            World.MainCamera.GameObject.WorldPosition += new Vector3(delta.X, 0, delta.Y);
                        }

                        // Stored even when there is no camera, so each delta covers only the
                        // latest step of the drag.
                        m_lastPos = pos;
                    }
                    return true;
            }
            // Only the two touchpad cases return true.
            return false;
        }
    }
}
