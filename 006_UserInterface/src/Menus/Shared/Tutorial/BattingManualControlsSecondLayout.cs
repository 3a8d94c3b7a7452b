using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using UserInterface.HUD.Bases.Controls;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class BattingManualControlsSecondLayout : ManualControlsTutorialPageLayout
    {
        public BattingManualControlsPage2Hint hintTf;
        public ManualControlsDirectionsButtons padTL;
        public ManualControlsDirectionsButtons padTR;
        public ManualControlsDirectionsButtons padBL;
        public ManualControlsDirectionsButtons padBR;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData()
        {
            hintTf.SetData();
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
        public override void HideInitialGamepadElements()
        {
            base.HideInitialGamepadElements();
            if (padTL != null)
            {
                padTL.Hide();
                padTR.Hide();
                padBL.Hide();
                padBR.Hide();
            }
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public BattingManualControlsSecondLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case -1871086915:
					hintTf = (BattingManualControlsPage2Hint)value;
					return;
				case -1032995648:
					padTL = (ManualControlsDirectionsButtons)value;
					return;
				case 145133887:
					padTR = (ManualControlsDirectionsButtons)value;
					return;
				case -1425687162:
					padBL = (ManualControlsDirectionsButtons)value;
					return;
				case 585441601:
					padBR = (ManualControlsDirectionsButtons)value;
					return;
			
			}
		}
#endif
	}
}
