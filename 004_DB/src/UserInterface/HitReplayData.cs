/*
 * Stores a hit replay as the actual bat coordinates, bat angle and ball coordinates. Alongside
 * these it keeps the optimal bat coordinates, bat angle and ball coordinates.
 */
using Ixtarex.Engine;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using Game;

namespace UserInterface
{
	public partial struct HitReplayData
	{
		public Coord             batHitCoords;
		public float             batHitAngle;
		public Coord             ballHitCoords;
		public Coord             batOptimalCoords;
		public float             batOptimalAngle;
		public Coord             ballOptimalCoords;
	}
}
