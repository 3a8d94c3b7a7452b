/*
 * Keeps on-screen direction markers in a slot list whose indices serve as handles for callers.
 * Adding reuses the first empty slot, and removing detaches the marker and empties its slot. The
 * alpha, position and removal calls ignore out-of-range or empty indices. Screen bounds from
 * SetSize are passed to each marker's update.
 */
using System;
using System.Collections.Generic;
using BridgeTypes;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Shared.Hud
{
  public class SoundMarkersContainer : MovieClip
  {
    private readonly List<DirectionalMarker> _markers;
    private Rectangle _bounds;

    public SoundMarkersContainer()
    {
      _markers = new List<DirectionalMarker>();
      // Neither the container nor its markers take mouse input.
      MouseEnabled = MouseChildren = false;
    }

    public int AddMarker(SoundMarkerType markerType)
    {
      DirectionalMarker instance;
      switch (markerType)
      {
        case SoundMarkerType.Movement:
          instance = new MovementMarker();
          break;
        case SoundMarkerType.Vision:
          instance = new ChestMarker();
          break;
        case SoundMarkerType.Gunfire:
          instance = new ShotMarker();
          break;
        default:
          instance = new MovementMarker();
          break;
      }
      // New markers stay invisible until SetMarkerAlpha is called.
      instance.Alpha = 0f;
      // Reusing freed slots keeps handles small and stable: with slots [A, empty, C], the new
      // marker gets index 1.
      int index = _markers.FindIndex((Predicate<DirectionalMarker>) (x => x == null));
      if (index >= 0)
      {
        _markers[index] = instance;
      }
      else
      {
        index = _markers.Count;
        _markers.Add(instance);
      }
      AddChild((DisplayObject) instance);
      return index;
    }

    public void SetMarkerAlpha(int index, float alpha)
    {
      if (index <= -1 || index >= _markers.Count || _markers[index] == null)
        return;
      _markers[index].Alpha = alpha;
    }

    public bool SetMarkerPosition(int index, Vector2 screenPosition)
    {
      // Returns false for a bad handle, otherwise whatever the marker's Update reports for this
      // position within the current bounds.
      return index > -1 && index < _markers.Count && _markers[index] != null && _markers[index].Update(screenPosition, _bounds);
    }

    public void RemoveMarker(int index)
    {
      if (index <= -1 || index >= _markers.Count || _markers[index] == null)
        return;
      _markers[index].Parent?.RemoveChild((DisplayObject) _markers[index]);
      // Nulling the slot instead of removing it keeps later markers' indices valid.
      _markers[index] = null;
    }

    public void SetSize(float width, float height)
    {
      _bounds = new Rectangle(0f, 0f, width, height);
      // Resizing re-fits every live marker to the new bounds; empty slots are skipped.
      foreach (DirectionalMarker marker in _markers)
        marker?.Update(_bounds);
    }
  }
}
