namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page for bunting. It has an opening description, four titled groups of bullets
	/// (perfect, purpose, sacrifice, circumstance) and a separate combining paragraph.
	/// </summary>
	public class BuntingTips : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipTitleText perfectBuntTitle;

		public TipBulletPoint perfectBuntTip1;

		public TipBulletPoint perfectBuntTip2;

		public TipBulletPoint perfectBuntTip3;

		public TipBulletPoint perfectBuntTip4;

		public TipTitleText purposeBuntTitle;

		public TipBulletPoint purposeBuntTip1;

		public TipBulletPoint purposeBuntTip2;

		public TipBulletPoint purposeBuntTip3;

		public TipTitleText sacrificeBuntTitle;

		public TipBulletPoint sacrificeBuntTip1;

		public TipBulletPoint sacrificeBuntTip2;

		public TipBulletPoint sacrificeBuntTip3;

		public TipTitleText circumstanceBuntTitle;

		public TipBulletPoint circumstanceBuntTip1;

		public TipBulletPoint circumstanceBuntTip2;

		public TipBulletPoint circumstanceBuntTip3;

		public TipBulletPoint circumstanceBuntTip4;

		public TipDescText combining;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BuntingTips()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
