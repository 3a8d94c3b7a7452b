using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Controls.SimplifiedScrolls
{
    public enum BoosterCardState
    {
        Normal,
        Selected
    }

    /// <summary>A card in a simplified scroll pane; the pane selects the one under its mask.</summary>
    public class BoosterDetailCard : MovieClip
    {
        public BoosterCardState State { get; private set; }

        /// <summary>The card's bounds in its parent's units, as the pane compares them.</summary>
        public new ScrollBounds Bounds => base.Bounds;

        public void SetState(BoosterCardState state)
        {
            State = state;
        }
    }

    /// <summary>Bounds the simplified scroll pane compares: moved into another clip's units, and one inside another.</summary>
    public struct ScrollBounds
    {
        public float X, Y, Width, Height;

        public static implicit operator ScrollBounds(Rectangle r) => new ScrollBounds { X = r.X, Y = r.Y, Width = r.Width, Height = r.Height };

        public ScrollBounds Offset(Vector2 by) => new ScrollBounds { X = X + by.X, Y = Y + by.Y, Width = Width, Height = Height };

        public bool Contains(ScrollBounds other) =>
            other.X >= X && other.Y >= Y && other.X + other.Width <= X + Width && other.Y + other.Height <= Y + Height;
    }
}
