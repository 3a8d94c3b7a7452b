namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page for career play. It is split into a defense group of four bullets and an offense
	/// group of three, each under its own title.
	/// </summary>
	public class CareerTips : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipTitleText defenseTitle;

		public TipBulletPoint defenseTip1;

		public TipBulletPoint defenseTip2;

		public TipBulletPoint defenseTip3;

		public TipBulletPoint defenseTip4;

		public TipTitleText offenseTitle;

		public TipBulletPoint offenseTip1;

		public TipBulletPoint offenseTip2;

		public TipBulletPoint offenseTip3;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CareerTips()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
