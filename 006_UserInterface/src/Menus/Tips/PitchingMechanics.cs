namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page on pitching mechanics with three sections. Attributes has five bullets, with two
	/// sub-points after the fourth; execution has three bullets; stamina is one paragraph.
	/// </summary>
	public class PitchingMechanics : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipTitleText attributesTitle;

		public TipBulletPoint attributesTip1;

		public TipBulletPoint attributesTip2;

		public TipBulletPoint attributesTip3;

		public TipBulletPoint attributesTip4;

		public TipBulletSubPoint attributesTip4a;

		public TipBulletSubPoint attributesTip4b;

		public TipBulletPoint attributesTip5;

		public TipTitleText executionTitle;

		public TipBulletPoint executionTip1;

		public TipBulletPoint executionTip2;

		public TipBulletPoint executionTip3;

		public TipTitleText staminaTitle;

		public TipDescText staminaDesc;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PitchingMechanics()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
