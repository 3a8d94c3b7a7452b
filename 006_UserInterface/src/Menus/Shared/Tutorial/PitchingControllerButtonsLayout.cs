using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingControllerButtonsLayout : MovieClip
    {
        public AxisXbox axisXboxPitching;
        public AxisPlayStation axisPlayStationPitching;
        public ButtonsPlayStation pitchTypePlayStationLeft;
        public ButtonsXbox pitchTypeXboxLeft;
        public ButtonsPlayStation pitchTypePlayStationRight;
        public ButtonsXbox pitchTypeXboxRight;
        public ButtonsPlayStation buttonsPlayStationPitchingEmotes;
        public ButtonsXbox buttonsXboxPitchingEmotes;
        public ButtonsPlayStation buttonsStartPitchPlayStation;
        public ButtonsXbox buttonsPitchXbox;
        public OptionsXbox optionsXboxPitching;
        public OptionsPlayStation optionsPlayStationPitching;
        public SelectorMenu selectorMenuPitching;
        public SelectorAxisXbox selectorAxisXboxPitching;
        public SelectorAxisPlayStation selectorAxisPlayStationPitching;
        public SelectorButtonPlaystation selectorButtonPlayStationPitching;
        public SelectorButtonPlaystation selectorButtonPlaystationPitchTypeRight;
        public SelectorButtonPlaystation selectorButtonPlaystationPitchTypeLeft;
        public SelectorButtonPlaystation selectorButtonPlaystationPitchEmotes;
        public ButtonsSelectorXbox selectorButtonXboxPitching;
        public ButtonsSelectorXbox selectorButtonXboxPitchTypeRight;
        public ButtonsSelectorXbox selectorButtonXboxPitchTypeLeft;
        public ButtonsSelectorXbox selectorButtonXboxPitchEmotes;
        public GamepadIcon gamepadIconPitching;
        public MissingControlSwingBat startPitchMiss;
        public MissingControlEmotes emotesPitchMiss;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetControllerButtonsLayout(IOSControllerType ControllerType)
        {
            var isXboxControllerButtons = true;
            if (ControllerType == IOSControllerType.XBOX)
            {
                isXboxControllerButtons = true;
            }
            else
            {
                isXboxControllerButtons = false;
            }
            if (isXboxControllerButtons)
            {
                buttonsXboxPitchingEmotes.visible = true;
                selectorButtonXboxPitchEmotes.visible = true;
                pitchTypeXboxLeft.visible = true;
                pitchTypeXboxRight.visible = true;
                buttonsPitchXbox.swingButtonXBox.Visible = true;
                buttonsPitchXbox.visible = true;
                buttonsPitchXbox.xPositionWhenBreakingRunningPitch.SetNewHintString("A");
                selectorButtonXboxPitching.visible = true;
                axisXboxPitching.visible = true;
                optionsXboxPitching.visible = true;
                selectorAxisXboxPitching.visible = true;
                selectorButtonXboxPitching.Frame = Gamepad.GetWest;
                selectorButtonXboxPitchTypeLeft.Frame = Gamepad.GetLeft;
                selectorButtonXboxPitchTypeRight.Frame = Gamepad.GetRight;
                gamepadIconPitching.Visible = true;
            }
            else
            {
                buttonsPlayStationPitchingEmotes.visible = true;
                selectorButtonPlaystationPitchEmotes.visible = true;
                pitchTypePlayStationLeft.visible = true;
                pitchTypePlayStationRight.visible = true;
                buttonsStartPitchPlayStation.visible = true;
                selectorButtonPlayStationPitching.visible = true;
                axisPlayStationPitching.visible = true;
                optionsPlayStationPitching.visible = true;
                selectorAxisPlayStationPitching.visible = true;
                selectorButtonPlayStationPitching.Frame = Gamepad.GetWest;
                selectorButtonPlaystationPitchTypeLeft.Frame = Gamepad.GetLeftHit;
                selectorButtonPlaystationPitchTypeRight.Frame = Gamepad.GetRightHit;
                gamepadIconPitching.Visible = true;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void UnsetControllerButtonsLayout()
        {
            startPitchMiss.Visible = false;
            emotesPitchMiss.Visible = false;
            axisXboxPitching.Visible = false;
            axisPlayStationPitching.Visible = false;
            pitchTypePlayStationLeft.visible = false;
            pitchTypeXboxLeft.visible = false;
            pitchTypePlayStationRight.visible = false;
            pitchTypeXboxRight.visible = false;
            buttonsPlayStationPitchingEmotes.visible = false;
            buttonsXboxPitchingEmotes.visible = false;
            buttonsStartPitchPlayStation.visible = false;
            buttonsPitchXbox.visible = false;
            optionsXboxPitching.visible = false;
            optionsPlayStationPitching.visible = false;
            selectorMenuPitching.visible = false;
            selectorAxisXboxPitching.visible = false;
            selectorAxisPlayStationPitching.visible = false;
            selectorButtonPlayStationPitching.visible = false;
            selectorButtonPlaystationPitchTypeRight.visible = false;
            selectorButtonPlaystationPitchTypeLeft.visible = false;
            selectorButtonPlaystationPitchEmotes.visible = false;
            selectorButtonXboxPitching.visible = false;
            selectorButtonXboxPitchTypeRight.visible = false;
            selectorButtonXboxPitchTypeLeft.visible = false;
            selectorButtonXboxPitchEmotes.visible = false;
            gamepadIconPitching.visible = false;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingControllerButtonsLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 139272803:
					axisXboxPitching = (AxisXbox)value;
					return;
				case -1774105701:
					axisPlayStationPitching = (AxisPlayStation)value;
					return;
				case 1183413370:
					pitchTypePlayStationLeft = (ButtonsPlayStation)value;
					return;
				case 1135792513:
					pitchTypeXboxLeft = (ButtonsXbox)value;
					return;
				case -1311424133:
					pitchTypePlayStationRight = (ButtonsPlayStation)value;
					return;
				case -7596725:
					pitchTypeXboxRight = (ButtonsXbox)value;
					return;
				case 1100394386:
					buttonsPlayStationPitchingEmotes = (ButtonsPlayStation)value;
					return;
				case -107531919:
					buttonsXboxPitchingEmotes = (ButtonsXbox)value;
					return;
				case 1560541107:
					buttonsStartPitchPlayStation = (ButtonsPlayStation)value;
					return;
				case 1028145263:
					buttonsPitchXbox = (ButtonsXbox)value;
					return;
				case -878859159:
					optionsXboxPitching = (OptionsXbox)value;
					return;
				case -1010147930:
					optionsPlayStationPitching = (OptionsPlayStation)value;
					return;
				case -2060584312:
					selectorMenuPitching = (SelectorMenu)value;
					return;
				case -142927743:
					selectorAxisXboxPitching = (SelectorAxisXbox)value;
					return;
				case -1859382114:
					selectorAxisPlayStationPitching = (SelectorAxisPlayStation)value;
					return;
				case -1059055274:
					selectorButtonPlayStationPitching = (SelectorButtonPlaystation)value;
					return;
				case 1063781162:
					selectorButtonPlaystationPitchTypeRight = (SelectorButtonPlaystation)value;
					return;
				case -1085863643:
					selectorButtonPlaystationPitchTypeLeft = (SelectorButtonPlaystation)value;
					return;
				case 1589304707:
					selectorButtonPlaystationPitchEmotes = (SelectorButtonPlaystation)value;
					return;
				case -1254756167:
					selectorButtonXboxPitching = (ButtonsSelectorXbox)value;
					return;
				case 1627952754:
					selectorButtonXboxPitchTypeRight = (ButtonsSelectorXbox)value;
					return;
				case 1113210040:
					selectorButtonXboxPitchTypeLeft = (ButtonsSelectorXbox)value;
					return;
				case -640503218:
					selectorButtonXboxPitchEmotes = (ButtonsSelectorXbox)value;
					return;
				case -1347000036:
					gamepadIconPitching = (GamepadIcon)value;
					return;
				case -1087170355:
					startPitchMiss = (MissingControlSwingBat)value;
					return;
				case 893142498:
					emotesPitchMiss = (MissingControlEmotes)value;
					return;
			
			}
		}
#endif
	}
}
