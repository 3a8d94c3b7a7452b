using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using UserInterface.HUD.Bases.Controls;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingManualControlsLayout : ManualControlsTutorialPageLayout
    {
        public PitchingManualControlsHint hintTf;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage()
        {
            hintTf.SetLanguage();
            SetUpMissingControls();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowControls(IOSControllerType controllerType)
        {
            if (controllerType == IOSControllerType.PLAYSTATION)
            {
                ShowButtons(
                    IOSControllerType.PLAYSTATION,
                    new System.Collections.Generic.List<Gamepad.UsedButtonForRemapping>
                    {
                        Gamepad.UsedButtonForRemapping.RUN,
                        Gamepad.UsedButtonForRemapping.JUMP,
                        Gamepad.UsedButtonForRemapping.SELECT_HOME,
                        Gamepad.UsedButtonForRemapping.SELECT_BASE1,
                        Gamepad.UsedButtonForRemapping.SELECT_BASE2,
                        Gamepad.UsedButtonForRemapping.SELECT_BASE3
                    },
                    new System.Collections.Generic.List<Gamepad.UsedSticks>
                    {
                        Gamepad.UsedSticks.TO_HOME,
                        Gamepad.UsedSticks.TO_BASE1,
                        Gamepad.UsedSticks.TO_BASE2,
                        Gamepad.UsedSticks.TO_BASE3
                    });
            }
            else
            {
                ShowButtons(
                    IOSControllerType.XBOX,
                    new System.Collections.Generic.List<Gamepad.UsedButtonForRemapping>
                    {
                        Gamepad.UsedButtonForRemapping.RUN,
                        Gamepad.UsedButtonForRemapping.JUMP,
                        Gamepad.UsedButtonForRemapping.SELECT_HOME,
                        Gamepad.UsedButtonForRemapping.SELECT_BASE1,
                        Gamepad.UsedButtonForRemapping.SELECT_BASE2,
                        Gamepad.UsedButtonForRemapping.SELECT_BASE3
                    },
                    new System.Collections.Generic.List<Gamepad.UsedSticks>
                    {
                        Gamepad.UsedSticks.TO_HOME,
                        Gamepad.UsedSticks.TO_BASE1,
                        Gamepad.UsedSticks.TO_BASE2,
                        Gamepad.UsedSticks.TO_BASE3
                    });
            }
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingManualControlsLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1253240530:
					hintTf = (PitchingManualControlsHint)value;
					return;
			
			}
		}
#endif
	}
}
