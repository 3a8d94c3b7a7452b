/*
 * A signal data object built from a tips descriptor and two bools.
 */
namespace UserInterface.Menus.UserProfile
{
    public class OnSportTipsShownSignalData
    {
        public OnSportTipsShownSignalData(object tipsDescriptor, bool value1, bool value2)
        {
        }
    }
}
