using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class GamepadIcon : MovieClip
    {
        public enum GamepadIconFrame
        {
            playStationIcon = 0,
            xboxIcon = 1
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GamepadIcon()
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
