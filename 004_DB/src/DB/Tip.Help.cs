namespace DB
{
	/// <summary>Where the baseball tips grid (006 TipsPane) shows a tip: its cell, from 1.</summary>
	public partial class Tip
	{
		public int order;
	}
}
