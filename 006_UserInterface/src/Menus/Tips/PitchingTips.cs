namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page of general pitching tips. It has a description, one title and seven bullets, laid
	/// out like StealingTips but without sub-points.
	/// </summary>
	public class PitchingTips : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipTitleText title;

		public TipBulletPoint tip1;

		public TipBulletPoint tip2;

		public TipBulletPoint tip3;

		public TipBulletPoint tip4;

		public TipBulletPoint tip5;

		public TipBulletPoint tip6;

		public TipBulletPoint tip7;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PitchingTips()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
