namespace UserInterface.Menus.Tips
{
	using Ixtarex.Aspects;
	using Ixtarex.Casper;
	using Ixtarex.Casper.Display;
	using Ixtarex.Engine.UI.Flash.Display;

	/// <summary>
	/// Image item. loader is public while image is private, so other classes change the image only
	/// through SetImage and RemoveImage.
	/// </summary>
	public class TipImage : TipItem, IFastAccess
	{
		public MovieClip loader;

		private Image image;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipImage()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetImage(string path)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveImage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
