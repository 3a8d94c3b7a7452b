/*
 * Holds the floating damage markers and hands out integer indexes that act as handles. AddMarker
 * creates a marker, puts it in the first free slot or appends it, and starts a linear tween that
 * feeds the tween's progress into the marker's Progress. Callers then move it with UpdateMarker
 * and free it with RemoveMarker. The tween itself never clears a slot.
 */
namespace UserInterface.Shared.Hud
{
    using System.Collections.Generic;
    using Ixtarex.Engine;
    using Ixtarex.Casper;
    using Ixtarex.Casper.Animation;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Events;

    public class DamageMarkersContainer : MovieClip
    {
        /// <summary>
        /// A null entry marks a freed slot. Slots are reused rather than removed, so indexes
        /// already handed out keep pointing at the same marker.
        /// </summary>
        private readonly List<DamageMarker> _markers;

        public DamageMarkersContainer()
        {
            _markers = new List<DamageMarker>();

            MouseEnabled = MouseChildren = false;
        }

        public int AddMarker(int healthPoints, uint duration)
        {
            var newMarker = new DamageMarker();
            newMarker.HealthPoints = healthPoints;

            // Reuses the first freed slot. For example, after markers 0 to 2 exist and 1 is
            // removed, the next marker gets index 1.
            var index = _markers.FindIndex(x => x == null);
            if (index >= 0)
            {
                _markers[index] = newMarker;
            }
            else
            {
                index = _markers.Count;
                _markers.Add(newMarker);
            }

            AddChild(newMarker);

            Tween.To(newMarker, duration, new Tween.Args { OnUpdate = UpdateMarkerProgress, Ease = Ixtarex.Casper.Animation.Easing.Linear.EaseNone });

            return index;
        }

        public void UpdateMarker(int index, Vector2 position)
        {
            // Stale or out-of-range handles are ignored without error.
            if (index < 0 || index >= _markers.Count || _markers[index] == null)
            {
                return;
            }

            // Converts the caller's global position into this container's coordinate space.
            position = GlobalToLocal(position);

            _markers[index].X = position.X;
            _markers[index].Y = position.Y;
        }

        public void RemoveMarker(int index)
        {
            if (index < 0 || index >= _markers.Count || _markers[index] == null)
            {
                return;
            }

            // Stops the tween first, so no later update writes to a detached marker.
            Tween.KillTweensOf(_markers[index]);
            _markers[index].Parent?.RemoveChild(_markers[index]);
            // Marks the slot as free for the next AddMarker.
            _markers[index] = null;
        }

        private void UpdateMarkerProgress(Tween tween, object param)
        {
            ((DamageMarker)tween.Target).Progress = tween.Progress;
        }
    }
}
