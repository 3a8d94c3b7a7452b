// Stand-in: the arguments of the engine's child object added/removed events.
using System;

namespace Ixtarex.Engine
{
    public partial class GameObjectListItemArgs : EventArgs
    {
        public GameObjectListItemArgs(GameObject gameObject)
        {
            value = gameObject;
        }

        /// <summary>The object added or removed.</summary>
        public readonly GameObject value;
    }
}
