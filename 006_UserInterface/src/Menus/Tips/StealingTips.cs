namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page for base stealing. It has a description, one title and seven bullets, with
	/// sub-points tip1a to tip1c declared right after tip1.
	/// </summary>
	public class StealingTips : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipTitleText title;

		public TipBulletPoint tip1;

		public TipBulletSubPoint tip1a;

		public TipBulletSubPoint tip1b;

		public TipBulletSubPoint tip1c;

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
		public StealingTips()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
