using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core;

namespace UserInterface.Menus.Quest
{
    /// <summary>
    /// The running game as the quest screens name it: its data (GameData) and the library of its art, whose
    /// symbols it hands out by linkage name.
    /// </summary>
    public class Game : GameData
    {
        public static Game Instance { get; set; } = new Game();

        /// <summary>A new clip of the library symbol of that linkage name (the art is missing: a blank clip of that name).</summary>
        public MovieClipX GetAsset(string linkage)
        {
            return new MovieClipX { Name = linkage };
        }
    }
}
