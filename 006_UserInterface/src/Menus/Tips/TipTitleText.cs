namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine;
	using Ixtarex.Engine.UI.Flash.Text;

	/// <summary>
	/// Heading item. It has the same shape as TipDescText but is a separate type, so titles and
	/// paragraphs cannot be swapped by mistake.
	/// </summary>
	public class TipTitleText : TipItem, IFastAccess
	{
		public Textfield tf;

		/// <summary>
		/// Takes a LocId instead of a string, so the heading text comes from localisation.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetText(LocId locId)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipTitleText()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
