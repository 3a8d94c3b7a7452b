using Ixtarex.Engine;

namespace UserInterface
{
    /// <summary>The pitch target moved: its cell and its exact position.</summary>
    public delegate void PitchPositionUpdatedDelegate(object sender, Game.Coord coord, Vector2 coordFloat, bool isUserTriggered);
}
