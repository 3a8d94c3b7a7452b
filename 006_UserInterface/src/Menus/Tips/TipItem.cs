namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash.Display;

	/// <summary>
	/// Common base for anything placed on a tip page, so mixed item types can share one
	/// List&lt;TipItem&gt;.
	/// </summary>
	public class TipItem : MovieClip, IFastAccess
	{
		/// <summary>
		/// A const is copied into each assembly that reads it at compile time. Changing it needs
		/// those assemblies rebuilt.
		/// </summary>
		public const float SPACING = 30f;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipItem()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
