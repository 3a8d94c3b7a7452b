using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class BattingManualControlsPage1LeftHint : ManualControlsHintBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BattingManualControlsPage1LeftHint()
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
