/*
 * Scoreboard component that keeps a private mesh field. Its public ScoreboardMesh setter, the
 * activate, deactivate and create overrides, and the bitmap-based scoreboard update all have empty
 * bodies.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using SharedComponents.Component;
using UserInterface;
using UserInterface.Core;


namespace TORBELIX.MainMenu
{
    [Component("Game Specific/Scoreboard/ScoreboardComponent")]
	public class ScoreboardComponent : Component
	{
		public MeshComponent ScoreboardMesh { set { } }

        private MeshComponent scoreboardMesh;

        public override void OnActivate() { }
        public override void OnDeactivate() { }
        protected override void OnCreate() { }

        void UpdateGameScoreboard(Ixtarex.Engine.UI.Flash.Display.BitmapData bitmapData) { }
	}
}
