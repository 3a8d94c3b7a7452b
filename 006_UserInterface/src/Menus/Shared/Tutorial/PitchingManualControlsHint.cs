using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingManualControlsHint : Hint
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingManualControlsHint()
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
