namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash.Display;
	using System.Collections.Generic;

	/// <summary>
	/// Base for every topic page. Each page overrides SetLanguage and SetItemList and inherits the
	/// rest.
	/// </summary>
	public partial class TipsBase : MovieClip, IFastAccess
	{
		/// <summary>
		/// Protected, so derived pages can reach both lists directly.
		/// </summary>
		protected List<TipImage> imageList;

		protected List<TipItem> itemList;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipsBase()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetItemList()
		{
		}

		/// <summary>
		/// No page here overrides CleanUp, so they all share this version.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void CleanUp()
		{
		}

		/// <summary>
		/// Not virtual, so every page spaces its items the same way and none can override it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void SpaceItems()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
