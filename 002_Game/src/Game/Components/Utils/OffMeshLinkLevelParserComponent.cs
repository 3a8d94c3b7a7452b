/*
 * Exposes a Build verb that fetches the global LevelConfigComponent and stores the size of the
 * level map bounds on each axis in mapMaxRange.
 */
using Ixtarex.Aspects;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Templates;
using Ixtarex.Util;
using Game.Components.Sim;
using Ixtarex.Sequences.Actions;
using TORBELIX.MainMenu;

namespace Game.Components.Utils
{
	[Component("Debug/OffMeshLinkLevelParser")]
	public class OffMeshLinkLevelParserComponent : Component, IFastAccess
	{
        LevelConfigComponent levelConfig;
        Vector3 mapMaxRange;

        [Verb]
		public virtual void Build()
		{
			BuildOffMeshLinks();
		}

        public void BuildOffMeshLinks()
        {
            levelConfig = World.GetGlobalComponent<LevelConfigComponent>();
            // Without a level config, returns early and leaves mapMaxRange unchanged.
            if (levelConfig == null) {
                return;
            }
            // Each axis extent is the max edge minus the min edge; bounds from -50 to 150 on X
            // give 200.
            mapMaxRange.X = levelConfig.LevelMapBounds.MaxEdge.X - levelConfig.LevelMapBounds.MinEdge.X;
            mapMaxRange.Y = levelConfig.LevelMapBounds.MaxEdge.Y - levelConfig.LevelMapBounds.MinEdge.Y;
            mapMaxRange.Z = levelConfig.LevelMapBounds.MaxEdge.Z - levelConfig.LevelMapBounds.MinEdge.Z;
        }
	}
}
