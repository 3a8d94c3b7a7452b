/*
 * Contract for an item that a grid container lays out and animates. Besides visibility, geometry
 * and a name, it exposes touch events, drag-and-drop, a read-only index and type, and a saved
 * position it can return to. The element itself supplies the tween Args for displacement and zoom.
 * Sorting animations, zoom and playback are started and stopped through paired calls.
 */
using System;

using static Ixtarex.Casper.Animation.Tween;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.UserInterface.Container
{
    public interface IGridElement
    {
        bool Visible { get; set; }
        float X { get; set; }
        float Y { get; set; }
        float ScaleX { get; set; }
        float ScaleY { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        string Name { get; set; }

        event TouchEventHandler CaptureTouchHold;
        event TouchEventHandler CaptureTouchMove;
        event TouchEventHandler CaptureTouchTap;
        event TouchEventHandler TouchTap;

        void BeginDragDrop(TouchEventArgs touchEvent, Object data);
        void EndDragDrop();

        Int32 Index { get; }
        Int32 Type { get; }

        Vector2 SavedPosition { get; set; }
        Boolean IsDisplacing { get; }

        void BringToFront();
        
        Args GetDisplacementTweenProperties();
        Args GetZoomTweenProperties();

        void SavePosition(Vector2? newPosition = null);
        void ReturnToPosition(Vector2 position, Args tweenProperties = null);
        void ZoomIn();
        void ZoomOut();

        void BeginSortingAnimation();
        void EndSortingAnimation();

        void Play();
        void Stop();
    }
}
