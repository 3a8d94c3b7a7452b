namespace Game
{
	/// <summary>
	/// Dedicated profile section keeping track of all the matchers unlocked by the player.
	/// </summary>
	public class MatchersSection : Ixtarex.OnlinePlatform.ProfileSection
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public MatchersSection(Ixtarex.OnlinePlatform.Profile profile) : base(profile, Ixtarex.Engine.GameApplication.Instance.GameProfileSelector + ".matchers")
		{
		}
	}
}
