/*
 * Positions a replay marker by moving its child named container to a world coordinate divided by
 * GameConfig.WORLD_SCALE. Y is negated because the screen axis points down, so for scale s, (X, Y)
 * maps to (X/s, -Y/s).
 */
using Game;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.Math;

namespace UserInterface.HUD.Batting
{
    public class HitReplayElement : MovieClip
    {
        public void SetData(Coord coords)
        {
            Sprite container = getChildByName("container") as Sprite;
            Sprite circle = container.getChildByName("circle") as Sprite;

            container.x = coords.X / GameConfig.WORLD_SCALE;
            container.y = -coords.Y / GameConfig.WORLD_SCALE;
        }

        /// <summary>
        /// Rotation is reset to 0 first and stays 0 whenever a visible MiniCircle child exists.
        /// Otherwise the given rotation applies.
        /// </summary>
        public void SetData(Coord coords, float rotation)
        {
            Sprite container = getChildByName("container") as Sprite;
            container.rotation = 0;

            var miniCircle = getChildByName("MiniCircle");
            if (miniCircle != null && miniCircle.visible)
                container.rotation = 0;
            else
            {
                container.rotation = rotation;
            }

            Sprite circle = container.getChildByName("circle") as Sprite;

            container.x = coords.X / GameConfig.WORLD_SCALE;
            container.y = -coords.Y / GameConfig.WORLD_SCALE;
        }
    }
}
