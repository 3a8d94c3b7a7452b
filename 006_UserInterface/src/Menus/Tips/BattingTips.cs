namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page of general batting tips. It has a description and a titled group of three
	/// bullets, then a pitch section with a paragraph and an image.
	/// </summary>
	public class BattingTips : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipTitleText title;

		public TipBulletPoint tip1;

		public TipBulletPoint tip2;

		public TipBulletPoint tip3;

		public TipTitleText pitchTitle;

		public TipDescText pitchDesc;

		public TipImage image;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BattingTips()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
