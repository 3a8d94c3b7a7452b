/*
 * _loader, null until assigned, takes two icon objects and a flag through Load; the parameter
 * names match AssetBundleManager's BtnIconTrophy and Trophy leaves.
 */
namespace UserInterface.Menus.Shared.Interactive
{
    partial class GoalsButton
    {
        public GoalsButton.LoaderData _loader { get; set; }

        public class LoaderData
        {
            public void Load(object btnIconTrophy, object trophy, bool value2)
            {
            }
        }
    }
}
