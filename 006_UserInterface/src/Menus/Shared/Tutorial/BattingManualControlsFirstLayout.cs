using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class BattingManualControlsFirstLayout : ManualControlsTutorialPageLayout
    {
        public BattingManualControlsPage1LeftHint hintTfLeft;
        public BattingManualControlsPage1RightHint hintTfRight;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData()
        {
            hintTfLeft.SetData();
            hintTfRight.SetData();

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
        public BattingManualControlsFirstLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case -1656885687:
					hintTfLeft = (BattingManualControlsPage1LeftHint)value;
					return;
				case -1900725949:
					hintTfRight = (BattingManualControlsPage1RightHint)value;
					return;
			
			}
		}
#endif
	}
}
