/*
 * A ScrollPane subclass whose only field is the TipsContent it holds, with an explicit IFastAccess
 * setter.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;

namespace UserInterface.Menus.Tips
{
	public class TipsPane : ScrollPane, IFastAccess
	{
		public TipsContent content;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TipsPane() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
