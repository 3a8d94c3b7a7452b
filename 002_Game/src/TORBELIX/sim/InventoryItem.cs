/*
 * Abstract base for items; each subclass decides what collecting does for a player.
 */
using DBGame;
using Game;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    public abstract class InventoryItem
    {
        public abstract void OnCollected(Player player);
    }
}
