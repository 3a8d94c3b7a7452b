using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class BattingManualControlsPage2Hint : ManualControlsHintBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BattingManualControlsPage2Hint()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
			}
		}
#endif
	}
}
