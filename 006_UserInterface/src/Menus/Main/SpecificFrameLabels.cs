/*
 * Holds two static, untyped frame labels, STEP_MAINTATUS_TRANS_PARTIAL and
 * STEP_MAINTATUS_UITrainingPointsLeft.
 */
namespace UserInterface.Menus.Main
{
    public class SpecificFrameLabels
    {
        public static object STEP_MAINTATUS_TRANS_PARTIAL { get; set; }

        public static object STEP_MAINTATUS_UITrainingPointsLeft { get; set; }
    }
}
