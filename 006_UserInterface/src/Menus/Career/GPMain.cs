using DB;
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Career
{
    public class GPMain
    {
        public event Action<object, TouchEventArgs> ControllerPressed;

        public Database GetDatabase()
        {
            return default;
        }

        public void RefreshMapInfo()
        {
        }

        public void RestartSessionTimer()
        {
        }

        public void SetDreamTeamSelected(object value0, bool value1, bool value2)
        {
        }

        public void SetTeamSelected(object value0, bool value1)
        {
        }

        public void SetTeamSelected(object value0, bool value1, bool value2)
        {
        }

        public object Career { get; set; }

        public object CurrentData { get; set; }

        public object Flow { get; set; }

        public object Gameplay { get; set; }

        public object InputMgr { get; set; }

        public static GPMain Instance { get; set; }

        public object OtherPlayerProfileDataCached { get; set; }

        public object PlayerProfileData { get; set; }

        public object PlayerTeamData { get; set; }
    }
}
