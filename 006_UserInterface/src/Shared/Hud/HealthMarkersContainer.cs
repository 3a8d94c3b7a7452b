/*
 * Holds health markers in a slot list, so the index returned by AddMarker stays valid as a handle
 * until RemoveMarker frees that slot. Freed slots are set to null and reused by later additions.
 * Update and remove calls with an out-of-range or freed index do nothing. Markers never take mouse
 * input.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Vector2 = Ixtarex.Engine.Vector2;

namespace UserInterface.Shared.Hud
{
    public class HealthMarkersContainer : MovieClip
    {
        private readonly List<HealthMarker> _markers;

        public HealthMarkersContainer()
        {
            _markers = new List<HealthMarker>();
            MouseEnabled = MouseChildren = false;
        }

        public int AddMarker(string playerName)
        {
            var marker = new HealthMarker();
            marker.SetPlayerName(playerName);
            // The first freed slot is reused before the list grows. For slots [A, null, C], the
            // new marker gets index 1; for [A, C], it gets index 2.
            var index = _markers.FindIndex(x => x == null);
            if (index >= 0)
            {
                _markers[index] = marker;
            }
            else
            {
                index = _markers.Count;
                _markers.Add(marker);
            }
            AddChild(marker);
            return index;
        }

        public void UpdateMarker(int index, Vector2 position, float health)
        {
            if (index < 0 || index >= _markers.Count || _markers[index] == null)
            {
                return;
            }
            // The position arrives in global coordinates and is converted into this container's
            // space before it is applied to the marker.
            position = GlobalToLocal(position);
            _markers[index].X = position.X;
            _markers[index].Y = position.Y;
            _markers[index].SetHealth(health);
        }

        public void RemoveMarker(int index)
        {
            if (index < 0 || index >= _markers.Count || _markers[index] == null)
            {
                return;
            }
            // The marker is detached from whatever parent it has. Nulling the slot leaves the
            // other indices unchanged.
            _markers[index].Parent?.RemoveChild(_markers[index]);
            _markers[index] = null;
        }
    }
}
