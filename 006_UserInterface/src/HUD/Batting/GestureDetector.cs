/*
 * Holds swipe settings for four directions. There is a master SwipeEnabled flag, and each
 * direction has its own enabled flag, a Vector2 array and a matching swipe event. The detector is
 * built from a BatterPositionSelector. It takes gesture listeners through AddEventListener and
 * RemoveEventListener, keyed by a value such as the static GESTURE_TAP, and has a Dispose method.
 * All flags start false and all vector arrays null until assigned.
 */
using Ixtarex.Engine;
using System;

namespace UserInterface.HUD.Batting
{
    public class GestureDetector
    {
        public GestureDetector(BatterPositionSelector value0)
        {
        }

        public event Action SwipeDownDelegate;

        public event Action SwipeLeftDelegate;

        public event Action SwipeRightDelegate;

        public event Action SwipeUpDelegate;

        public void AddEventListener(object gESTURE_TAP, Action<object, GestureEventArgs> processGesture)
        {
        }

        public void Dispose()
        {
        }

        public void RemoveEventListener(object gESTURE_TAP, Action<object, GestureEventArgs> processGesture)
        {
        }

        public static object GESTURE_TAP { get; set; }

        public bool SwipeDownEnabled { get; set; }

        public Vector2[] SwipeDownVectors { get; set; }

        public bool SwipeEnabled { get; set; }

        public bool SwipeLeftEnabled { get; set; }

        public Vector2[] SwipeLeftVectors { get; set; }

        public bool SwipeRightEnabled { get; set; }

        public Vector2[] SwipeRightVectors { get; set; }

        public bool SwipeUpEnabled { get; set; }

        public Vector2[] SwipeUpVectors { get; set; }
    }
}
