namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Text;

	/// <summary>
	/// Bullet item made of text plus a separate bullet clip. bulletX is private, so
	/// TipBulletSubPoint inherits it but cannot read it directly.
	/// </summary>
	public class TipBulletPoint : TipItem, IFastAccess
	{
		public Textfield tf;

		public MovieClip bullet;

		private float bulletX;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipBulletPoint()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetText(LocId locId)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
