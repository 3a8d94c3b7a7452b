/*
 * A BackStateInfo built from a TrainingMenu and a bool.
 */
namespace UserInterface.Menus.Training
{
    public class BackState : BackStateInfo
    {
        public BackState(TrainingMenu value0, bool value1)
        {
        }
    }
}
