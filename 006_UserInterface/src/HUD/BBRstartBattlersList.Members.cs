/*
 * Adds Show and Hide methods, each taking one bool, to partial BBRstartBattlersList.
 */
namespace UserInterface.HUD
{
    partial class BBRstartBattlersList
    {
        public void Hide(bool value0)
        {
        }

        public void Show(bool value0)
        {
        }
    }
}
