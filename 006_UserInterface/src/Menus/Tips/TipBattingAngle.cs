namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash.Text;

	/// <summary>
	/// Angle diagram: a TipImage with two extra text labels.
	/// </summary>
	public class TipBattingAngle : TipImage, IFastAccess
	{
		public Textfield contactText;

		public Textfield optimumText;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipBattingAngle()
		{

		}

		/// <summary>
		/// Takes no argument, unlike the other items' SetText(LocId), so callers cannot choose the
		/// labels' text.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetText()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
