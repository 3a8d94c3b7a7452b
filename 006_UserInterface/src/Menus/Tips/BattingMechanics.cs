namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page for batting mechanics. Each public field is one item on the page, typed by how it
	/// renders: title, paragraph, bullet, sub-bullet, image or angle diagram.
	/// </summary>
	public class BattingMechanics : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipBulletPoint mechanicsTip1;

		public TipBulletPoint mechanicsTip2;

		public TipDescText mechanicsDesc;

		public TipTitleText attributesTitle;

		public TipBulletPoint attributesTip1;

		public TipBulletPoint attributesTip2;

		public TipBulletPoint attributesTip3;

		public TipTitleText sweetSpotTitle;

		public TipDescText sweetSpotDesc;

		public TipImage sweetSpotImage;

		public TipTitleText pitchLocationTitle;

		public TipDescText pitchLocationDesc;

		public TipTitleText executionTitle;

		public TipDescText executionDesc;

		public TipTitleText stadiumTitle;

		public TipDescText stadiumDesc;

		public TipTitleText leftRightFieldTitle;

		public TipDescText leftRightFieldDesc;

		public TipImage leftRightFieldmage;

		public TipBulletPoint leftRightFieldTip1;

		public TipBulletPoint leftRightFieldTip2;

		public TipTitleText probabilityTitle;

		public TipBulletPoint probabilityTip1;

		public TipBulletPoint probabilityTip2;

		public TipTitleText contactTitle;

		public TipBulletPoint contactTip1;

		public TipBulletPoint contactTip2;

		/// <summary>
		/// Typed as TipBattingAngle instead of plain TipImage because this diagram has its own
		/// contact and optimum text fields. It still counts as a TipImage wherever one is expected.
		/// </summary>
		public TipBattingAngle contactImage;

		public TipBulletPoint contactTip3;

		/// <summary>
		/// Sub-points derive from TipBulletPoint, so they fit any slot or list that takes a bullet
		/// point.
		/// </summary>
		public TipBulletSubPoint contactTip3a;

		public TipBulletSubPoint contactTip3b;

		public TipBulletSubPoint contactTip3c;

		public TipTitleText scenarioTitle;

		public TipBulletPoint scenarioTip1;

		public TipBulletSubPoint scenarioTip1a;

		public TipBulletSubPoint scenarioTip1b;

		public TipBulletSubPoint scenarioTip1c;

		public TipBulletSubPoint scenarioTip1d;

		public TipBulletSubPoint scenarioTip1e;

		public TipBulletPoint scenarioTip2;

		public TipBulletSubPoint scenarioTip2a;

		public TipBulletSubPoint scenarioTip2b;

		public TipBulletSubPoint scenarioTip2c;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BattingMechanics()
		{

		}

		/// <summary>
		/// Explicit implementation, reachable only through an IFastAccess reference. Because this
		/// class lists IFastAccess again, such calls land here and not in TipsBase's version.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
