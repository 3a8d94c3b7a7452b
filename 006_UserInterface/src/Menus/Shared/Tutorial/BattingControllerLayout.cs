/*
 * Holds eight public hint elements for a batting layout, with the same types and field names as
 * BattingDefaultLayout. Here SetData takes a Hint.ControllerHintType rather than a Hint.HintType,
 * and HideSpecificHints is also available.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Tutorial;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class BattingControllerLayout : MovieClip
    {

        public BatStrikeZone batStrikeZone;
        public PositionBatter positionBatter;
        public SwingBat swingBat;
        public SwingTiming swingTiming;
        public SettingsHint settings;
        public EmotesHint emotes;
        public BuntBat buntBat;
        public StealBase stealBase;

        public void SetData(Hint.ControllerHintType hintType)
        {
        }

        /// <summary>
        /// hideRequired defaults to false, so a call with no arguments passes false.
        /// </summary>
        public void HideSpecificHints(bool hideRequired = false)
        {
        }
    }
}
