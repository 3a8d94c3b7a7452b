using Game;

namespace UserInterface
{
	/// <summary>
	/// The batting HUD's view of a replay (HUD/Batting/HitReplay, the HUD menus): each bat position with its curve
	/// rotation, each ball position, and which side the replay is for.
	/// </summary>
	public partial struct HitReplayData
	{
		/// <summary>True when the replay is for the attacking (batting) side; the HUDs show it only to that side.</summary>
		public bool attacking;

		public (Coord coords, float curveRotation)? BattingHitCoords => (batHitCoords, batHitAngle);

		public (Coord coords, float curveRotation)? BattingOptimalCoords => (batOptimalCoords, batOptimalAngle);

		public Coord? BallHitCoords => ballHitCoords;

		public Coord? BallOptimalCoords => ballOptimalCoords;
	}
}
