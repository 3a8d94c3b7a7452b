namespace DB
{
	/// <summary>The hit-analysis message's view of a result row (HUD/Messages/HitAnalysis): the row and its section's name.</summary>
	public partial class BatHitSectionsResult
	{
		public BatHitSectionsResult dataResult => this;

		public string Name => m_name.ToString();
	}
}
