using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Training
{
    partial class TrainingMenu
    {
        public void AddCommand(Action<object> showPerks)
        {
        }

        public object Compatible5Stars(object assignedPerkPoints)
        {
            return default;
        }

        public string CurrentSwapGIFPath(object tierId)
        {
            return default;
        }

        public void ShowConfirmPopup(string text, Action<object> confirmTraining)
        {
        }

        public void Startup()
        {
        }

        public void UpdateControls(object interactiveControl)
        {
        }

        public void addTouch(MovieClip[] value0, object tap, Action<object, TouchEventArgs> trainingMenu_TouchTap)
        {
        }

        public void displaypopup(TrainingPopupPreEvolvePerkFail trainingPopupPreEvolvePerkFail)
        {
        }

        public object roundDown(object assignedPerkPoints, int value1)
        {
            return default;
        }

        public object Homepage { get; set; }

        public TrainingMenu.MenuControllerData MenuController { get; set; }

        public object PerkStatTouched { get; set; }

        public TrainingMenu.RootData Root { get; set; }

        public object Scale9GridRect { get; set; }

        public object helpButton_TouchTap { get; set; }

        public class MenuControllerData
        {
            public void Show<T>(TrainingMenu.MenuControllerData menuController)
            {
            }

            public TrainingMenu.MenuControllerData Safe { get; set; }
        }

        public class RootData
        {
            public TrainingMenu.RootData.Training_menuData training_menu { get; set; }

            public class Training_menuData
            {
                public TrainingMenu.RootData.Training_menuData.PerkStatData perkStat { get; set; }

                public TrainingMenu.RootData.Training_menuData.PitcherStatsData pitcherStats { get; set; }

                public class PerkStatData
                {
                    public TrainingMenu.RootData.Training_menuData.PerkStatData.PerkStatsAssignsData perkStatsAssigns { get; set; }

                    public class PerkStatsAssignsData
                    {
                        public object Max(Action value0)
                        {
                            return default;
                        }

                        public object Min(Action value0)
                        {
                            return default;
                        }
                    }
                }

                public class PitcherStatsData
                {
                    public object visible { get; set; }
                }
            }
        }
    }
}
