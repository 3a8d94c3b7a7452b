using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using static Ixtarex.Engine.PlatformInfo;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Bases.Controls;
using UserInterface.Utilities;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class ManualControlsTutorialPageLayout : MovieClip
    {
        public GamepadIcon gamepadView;
        public ButtonsSelectorXbox selectorXboxPad;
        public SelectorButtonPlaystation selectorDualshock;
        public SelectorAxisPlayStation selectorAxisDs;
        public SelectorAxisXbox selectorAxisXb;
        public ButtonsPlayStation remapDsRunAll;
        public ButtonsPlayStation remapDsRunAllBack;
        public ButtonsPlayStation remapDsAtHome;
        public ButtonsPlayStation remapDsAtBase1;
        public ButtonsPlayStation remapDsAtBase2;
        public ButtonsPlayStation remapDsAtBase3;
        public ButtonsXbox remapXbRunAll;
        public ButtonsXbox remapXbRunAllBack;
        public ButtonsXbox remapXbAtHome;
        public ButtonsXbox remapXbAtBase1;
        public ButtonsXbox remapXbAtBase2;
        public ButtonsXbox remapXbAtBase3;
        public ButtonsPlayStation remapDsToHome;
        public ButtonsPlayStation remapDsToBase1;
        public ButtonsPlayStation remapDsToBase2;
        public ButtonsPlayStation remapDsToBase3;
        public ButtonsXbox remapXbToHome;
        public ButtonsXbox remapXbToBase1;
        public ButtonsXbox remapXbToBase2;
        public ButtonsXbox remapXbToBase3;
        private Gamepad gamepadCached;
        protected bool isGamepadXbox;
        private List<MovieClip> selectors = new List<MovieClip>();
        public MissingControlSmallSelection missingControlRunAll;
        public MissingControlSmallSelection missingControlRunAllBack;
        public MissingControlBigSelection missingControlHome;
        public MissingControlBigSelection missingControlBase1;
        public MissingControlBigSelection missingControlBase2;
        public MissingControlBigSelection missingControlBase3;
        public MissingControlArrowSelection missingControlArrowToHome;
        public MissingControlArrowSelection missingControlArrowToBase1;
        public MissingControlArrowSelection missingControlArrowToBase2;
        public MissingControlArrowSelection missingControlArrowToBase3;
        protected Dictionary<Gamepad.UsedButtonForRemapping, MissingControlSelectionBase> missingButtonsMapping;
        protected Dictionary<Gamepad.UsedSticks, List<MissingControlSelectionBase>> missingJoystickMapping;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManualControlsTutorialPageLayout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetUpMissingControls()
        {
            missingButtonsMapping = new Dictionary<Gamepad.UsedButtonForRemapping, MissingControlSelectionBase>
            {
                { Gamepad.UsedButtonForRemapping.RUN, missingControlRunAll },
                { Gamepad.UsedButtonForRemapping.JUMP, missingControlRunAllBack },
                { Gamepad.UsedButtonForRemapping.SELECT_HOME, missingControlHome },
                { Gamepad.UsedButtonForRemapping.SELECT_BASE1, missingControlBase1 },
                { Gamepad.UsedButtonForRemapping.SELECT_BASE2, missingControlBase2 },
                { Gamepad.UsedButtonForRemapping.SELECT_BASE3, missingControlBase3 }
            };
            missingJoystickMapping = new Dictionary<Gamepad.UsedSticks, List<MissingControlSelectionBase>>
            {
                { Gamepad.UsedSticks.TO_HOME, new List<MissingControlSelectionBase> { missingControlArrowToHome, missingControlHome } },
                { Gamepad.UsedSticks.TO_BASE1, new List<MissingControlSelectionBase> { missingControlArrowToBase1, missingControlBase1 } },
                { Gamepad.UsedSticks.TO_BASE2, new List<MissingControlSelectionBase> { missingControlArrowToBase2, missingControlBase2 } },
                { Gamepad.UsedSticks.TO_BASE3, new List<MissingControlSelectionBase> { missingControlArrowToBase3, missingControlBase3 } }
            };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void HideInitialGamepadElements()
        {
            remapDsRunAll.visible = false;
            remapDsRunAllBack.visible = false;
            remapDsAtHome.visible = false;
            remapDsAtBase1.visible = false;
            remapDsAtBase2.visible = false;
            remapDsAtBase3.visible = false;
            remapXbRunAll.visible = false;
            remapXbRunAllBack.visible = false;
            remapXbAtHome.visible = false;
            remapXbAtBase1.visible = false;
            remapXbAtBase2.visible = false;
            remapXbAtBase3.visible = false;
            remapDsToHome.visible = false;
            remapDsToBase1.visible = false;
            remapDsToBase2.visible = false;
            remapDsToBase3.visible = false;
            remapXbToHome.visible = false;
            remapXbToBase1.visible = false;
            remapXbToBase2.visible = false;
            remapXbToBase3.visible = false;
            selectorDualshock.Visible = false;
            selectorXboxPad.Visible = false;
            selectorAxisDs.Visible = false;
            selectorAxisXb.Visible = false;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void HideDualshockButtons()
        {
            remapDsRunAll.visible = false;
            remapDsRunAllBack.visible = false;
            remapDsAtHome.visible = false;
            remapDsAtBase1.visible = false;
            remapDsAtBase2.visible = false;
            remapDsAtBase3.visible = false;
            remapDsToHome.visible = false;
            remapDsToBase1.visible = false;
            remapDsToBase2.visible = false;
            remapDsToBase3.visible = false;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        protected void HideMissingControls()
        {
            missingControlRunAll.Visible = false;
            missingControlRunAllBack.Visible = false;
            missingControlHome.Visible = false;
            missingControlBase1.Visible = false;
            missingControlBase2.Visible = false;
            missingControlBase3.Visible = false;
            missingControlArrowToHome.Visible = false;
            missingControlArrowToBase1.Visible = false;
            missingControlArrowToBase2.Visible = false;
            missingControlArrowToBase3.Visible = false;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void DisposeSelectors()
        {
            foreach (var selector in selectors)
            {
                removeChild(selector);
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void HideXboxGamepadButtons()
        {
            remapXbRunAll.visible = false;
            remapXbRunAllBack.visible = false;
            remapXbAtHome.visible = false;
            remapXbAtBase1.visible = false;
            remapXbAtBase2.visible = false;
            remapXbAtBase3.visible = false;
            remapXbToHome.visible = false;
            remapXbToBase1.visible = false;
            remapXbToBase2.visible = false;
            remapXbToBase3.visible = false;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        protected void ShowButtons(IOSControllerType controllerType, List<Gamepad.UsedButtonForRemapping> buttons, List<Gamepad.UsedSticks> sticks)
        {
            var dPadOffset = 20;

            if (IsAppleTVPlatformType(CurrentPlatform))
            {
                dPadOffset = -20;
            }

            if (IsAppleMobilePlatformType(CurrentPlatform))
            {
                dPadOffset = 60;
            }

            foreach (var button in buttons)
            {
                switch (button)
                {
                    case Gamepad.UsedButtonForRemapping.RUN:
                        SetupButton(isGamepadXbox ? remapXbRunAll : remapDsRunAll, Gamepad.UsedButtonForRemapping.RUN);
                        continue;
                    case Gamepad.UsedButtonForRemapping.JUMP:
                        SetupButton(isGamepadXbox ? remapXbRunAllBack : remapDsRunAllBack, Gamepad.UsedButtonForRemapping.JUMP);
                        continue;
                    case Gamepad.UsedButtonForRemapping.SELECT_HOME:
                        SetupButton(isGamepadXbox ? remapXbAtHome : remapDsAtHome, Gamepad.UsedButtonForRemapping.SELECT_HOME);
                        break;
                    case Gamepad.UsedButtonForRemapping.SELECT_BASE1:
                        SetupButton(isGamepadXbox ? remapXbAtBase1 : remapDsAtBase1, Gamepad.UsedButtonForRemapping.SELECT_BASE1);
                        break;
                    case Gamepad.UsedButtonForRemapping.SELECT_BASE2:
                        SetupButton(isGamepadXbox ? remapXbAtBase2 : remapDsAtBase2, Gamepad.UsedButtonForRemapping.SELECT_BASE2);
                        break;
                    case Gamepad.UsedButtonForRemapping.SELECT_BASE3:
                        SetupButton(isGamepadXbox ? remapXbAtBase3 : remapDsAtBase3, Gamepad.UsedButtonForRemapping.SELECT_BASE3);
                        break;
                }
            }

            foreach (var stick in sticks)
            {
                switch (stick)
                {
                    case Gamepad.UsedSticks.TO_HOME:
                        remapXbToHome.visible = isGamepadXbox;
                        remapXbToHome.x = remapXbAtHome.x + dPadOffset;
                        remapDsToHome.visible = !isGamepadXbox;
                        remapDsToHome.x = remapDsAtHome.x + dPadOffset;
                        break;
                    case Gamepad.UsedSticks.TO_BASE1:
                        remapXbToBase1.visible = isGamepadXbox;
                        remapXbToBase1.x = remapXbAtBase1.x + dPadOffset;
                        remapDsToBase1.visible = !isGamepadXbox;
                        remapDsToBase1.x = remapDsAtBase1.x + dPadOffset;
                        break;
                    case Gamepad.UsedSticks.TO_BASE2:
                        remapXbToBase2.visible = isGamepadXbox;
                        remapXbToBase2.x = remapXbAtBase2.x + dPadOffset;
                        remapDsToBase2.visible = !isGamepadXbox;
                        remapDsToBase2.x = remapDsAtBase2.x + dPadOffset;
                        break;
                    case Gamepad.UsedSticks.TO_BASE3:
                        remapXbToBase3.visible = isGamepadXbox;
                        remapXbToBase3.x = remapXbAtBase3.x + dPadOffset;
                        remapDsToBase3.visible = !isGamepadXbox;
                        remapDsToBase3.x = remapDsAtBase3.x + dPadOffset;
                        break;
                }
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupButton(MovieClip button, Gamepad.UsedButtonForRemapping buttonForRemapping)
        {
            button.visible = true;

            if (buttonForRemapping == Gamepad.UsedButtonForRemapping.RUN)
            {
                drawButtonSelector(Gamepad.GetA);
            }
            else if (buttonForRemapping == Gamepad.UsedButtonForRemapping.JUMP)
            {
                drawButtonSelector(Gamepad.GetB);
            }
            else if (buttonForRemapping == Gamepad.UsedButtonForRemapping.SELECT_HOME)
            {
                drawButtonSelector(Gamepad.GetNorth);
                drawStickSelector(Gamepad.GetCenterStick);
            }
            else if (buttonForRemapping == Gamepad.UsedButtonForRemapping.SELECT_BASE1)
            {
                drawButtonSelector(Gamepad.GetWest);
                drawStickSelector(Gamepad.GetCenterStick);
            }
            else if (buttonForRemapping == Gamepad.UsedButtonForRemapping.SELECT_BASE2)
            {
                drawButtonSelector(Gamepad.GetSouth);
                drawStickSelector(Gamepad.GetCenterStick);
            }
            else if (buttonForRemapping == Gamepad.UsedButtonForRemapping.SELECT_BASE3)
            {
                drawButtonSelector(Gamepad.GetEast);
                drawStickSelector(Gamepad.GetCenterStick);
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void drawButtonSelector(int frame)
        {
            var sampleSelector = this.sampleSelector;
            var selector = MovieClip.InstantiateFromStage<MovieClip>();
            addChild(selector);
            selectors.Add(selector);
            selector.scaleX = sampleSelector.scaleX;
            selector.scaleY = sampleSelector.scaleY;
            selector.x = sampleSelector.x;
            selector.y = sampleSelector.y;

            if (isGamepadXbox)
            {
                (selector as SelectorButtonPlaystation).Frame = frame;
            }
            else
            {
                (selector as ButtonsSelectorXbox).Frame = frame;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void drawStickSelector(int frame)
        {
            var sampleSelector = sampleStickSelector;
            var selector = MovieClip.InstantiateFromStage<MovieClip>();
            addChild(selector);
            selectors.Add(selector);
            selector.scaleX = sampleSelector.scaleX;
            selector.scaleY = sampleSelector.scaleY;
            selector.x = sampleSelector.x;
            selector.y = sampleSelector.y;

            if (isGamepadXbox)
            {
                (selector as SelectorAxisPlayStation).Frame = frame;
            }
            else
            {
                (selector as SelectorAxisXbox).axisType.Frame = 2;
                (selector as SelectorAxisXbox).stickDirectionType.Frame = frame;
            }
        }

        private MovieClip sampleSelector
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (isGamepadXbox)
                {
                    return selectorDualshock;
                }
                else
                {
                    return selectorXboxPad;
                }
            }
        }

		private MovieClip sampleStickSelector
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (isGamepadXbox)
                {
                    return selectorAxisDs;
                }
                else
                {
                    return selectorAxisXb;
                }
            }
        }

		private Gamepad gamepad
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (gamepadCached == null)
                {
                    gamepadCached = Engine.Instance.GetGamepad(PlatformIndex.PLAYER_1);
                }
                return gamepadCached;
            }
        }
#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 795162369:
					gamepadView = (GamepadIcon)value;
					return;
				case 330116735:
					selectorXboxPad = (ButtonsSelectorXbox)value;
					return;
				case 1372278807:
					selectorDualshock = (SelectorButtonPlaystation)value;
					return;
				case -1609896420:
					selectorAxisDs = (SelectorAxisPlayStation)value;
					return;
				case -1168769848:
					selectorAxisXb = (SelectorAxisXbox)value;
					return;
				case -1048888278:
					remapDsRunAll = (ButtonsPlayStation)value;
					return;
				case -1077215025:
					remapDsRunAllBack = (ButtonsPlayStation)value;
					return;
				case -803691333:
					remapDsAtHome = (ButtonsPlayStation)value;
					return;
				case -855079860:
					remapDsAtBase1 = (ButtonsPlayStation)value;
					return;
				case -1066194883:
					remapDsAtBase2 = (ButtonsPlayStation)value;
					return;
				case -1141312819:
					remapDsAtBase3 = (ButtonsPlayStation)value;
					return;
				case -314809783:
					remapXbRunAll = (ButtonsXbox)value;
					return;
				case 117597000:
					remapXbRunAllBack = (ButtonsXbox)value;
					return;
				case -1620995419:
					remapXbAtHome = (ButtonsXbox)value;
					return;
				case 298138066:
					remapXbAtBase1 = (ButtonsXbox)value;
					return;
				case 581122517:
					remapXbAtBase2 = (ButtonsXbox)value;
					return;
				case 590416203:
					remapXbAtBase3 = (ButtonsXbox)value;
					return;
				case 210160437:
					remapDsToHome = (ButtonsPlayStation)value;
					return;
				case -1788594131:
					remapDsToBase1 = (ButtonsPlayStation)value;
					return;
				case 2051179597:
					remapDsToBase2 = (ButtonsPlayStation)value;
					return;
				case -127327888:
					remapDsToBase3 = (ButtonsPlayStation)value;
					return;
				case 1159611437:
					remapXbToHome = (ButtonsXbox)value;
					return;
				case 2081209099:
					remapXbToBase1 = (ButtonsXbox)value;
					return;
				case -1922609593:
					remapXbToBase2 = (ButtonsXbox)value;
					return;
				case 768200116:
					remapXbToBase3 = (ButtonsXbox)value;
					return;
				case -1668934400:
					missingControlRunAll = (MissingControlSmallSelection)value;
					return;
				case 1804736756:
					missingControlRunAllBack = (MissingControlSmallSelection)value;
					return;
				case 111350814:
					missingControlHome = (MissingControlBigSelection)value;
					return;
				case 1053428776:
					missingControlBase1 = (MissingControlBigSelection)value;
					return;
				case -1846150736:
					missingControlBase2 = (MissingControlBigSelection)value;
					return;
				case -167099007:
					missingControlBase3 = (MissingControlBigSelection)value;
					return;
				case -1707103337:
					missingControlArrowToHome = (MissingControlArrowSelection)value;
					return;
				case 1348605113:
					missingControlArrowToBase1 = (MissingControlArrowSelection)value;
					return;
				case 1763825236:
					missingControlArrowToBase2 = (MissingControlArrowSelection)value;
					return;
				case -1365285495:
					missingControlArrowToBase3 = (MissingControlArrowSelection)value;
					return;
			
			}
		}
#endif
	}
}
