/*
 * A card asset loader with adjustable bitmap handling: it overrides PostProcessBitmap and has
 * private helpers that align, stretch or fit a bitmap, while the public fitType field names the
 * mode. It stores widthInitial and heightInitial as floats, both 0 on a new instance, beside the
 * widthInIDE and heightInIDE getters.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Cards
{
	public class CardAssetResizableLoader : CardAssetLoaderBase, IFastAccess
	{
		/// <summary>
		/// As written, this getter and heightInIDE both return 0f for every instance.
		/// </summary>
		private float widthInIDE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0f;
			}
		}

		private float heightInIDE
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0f;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CardAssetResizableLoader()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AlignBitmap(Bitmap bitmap, HorizontalAlignType horizontalAlignType, VerticalAlignType verticalAlignType)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StretchBitmap(Bitmap bitmap)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FitBitmapInside(Bitmap bitmap, HorizontalAlignType horizontalAlignType, VerticalAlignType verticalAlignType)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void PostProcessBitmap(Bitmap bitmap)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public LoaderFitType fitType;

		private float widthInitial;

		private float heightInitial;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
