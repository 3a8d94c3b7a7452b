using System;

namespace Strings
{
    /// <summary>The root table that the generated string tables build on; it holds no ids of its own.</summary>
    public class Game : LocalizationType
    {
        public Game() : base(new LocalizationType[0], new Type[] { typeof(Game) }, 0, 0, "Game")
        {
        }
    }
}
