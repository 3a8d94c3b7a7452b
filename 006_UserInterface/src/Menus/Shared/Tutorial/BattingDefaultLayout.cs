/*
 * Holds the same eight public batting hint fields as BattingControllerLayout. Its SetData is keyed
 * by Hint.HintType instead of Hint.ControllerHintType.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Hint = UserInterface.Menus.Shared.Tutorial.Hint;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class BattingDefaultLayout : MovieClip
    {
        public BatStrikeZone batStrikeZone;
        public PositionBatter positionBatter;
        public SwingBat swingBat;
        public SwingTiming swingTiming;
        public SettingsHint settings;
        public EmotesHint emotes;
        public BuntBat buntBat;
        public StealBase stealBase;

        public void SetData(Hint.HintType type)
        {
        }
    }
}
