namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Topic page about pitching against the CPU. It has three bullets, and sub-points a to c are
	/// declared right after the second and after the third.
	/// </summary>
	public class PitchingCPU : TipsBase, IFastAccess
	{
		public TipDescText description;

		public TipBulletPoint tip1;

		public TipBulletPoint tip2;

		public TipBulletSubPoint tip2a;

		public TipBulletSubPoint tip2b;

		public TipBulletSubPoint tip2c;

		public TipBulletPoint tip3;

		public TipBulletSubPoint tip3a;

		public TipBulletSubPoint tip3b;

		public TipBulletSubPoint tip3c;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetItemList()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PitchingCPU()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
