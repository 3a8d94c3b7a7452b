namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;

	/// <summary>
	/// Adds no members of its own. It is a TipBulletPoint under a distinct type, so sub-points can
	/// be told apart from top-level bullets.
	/// </summary>
	public class TipBulletSubPoint : TipBulletPoint, IFastAccess
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipBulletSubPoint()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
