/*
 * Two fast-access helpers, each taking a token, level and value and returning a bool.
 */
namespace UserInterface.HUD
{
    partial class SubstitutionButton
    {
        public bool ControlFastAccessHelper(int token, int level, object valueValue)
        {
            return default;
        }

        public bool GenericAudioButtonFastAccessHelper(int token, int level, object valueValue)
        {
            return default;
        }
    }
}
