using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Results
{
    /// <summary>The background clip of the result-style baseball screens (home-run preload, star select, game over),
    /// stretched by them to the stage's width.</summary>
    public partial class ResultsBackground : MovieClip
    {
    }
}
