using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Core.HLInterface;

namespace UserInterface.Menus.Options
{
    partial class InfoTab
    {
        public MovieClip FindChild<T>(string value0)
        {
            return default;
        }

        public void UpdateGotoAndStop(HLObject hlObject)
        {
        }

        public InfoTab.StatesData _states { get; set; }

        public class StatesData
        {
            public bool ContainsKey(string valueValue)
            {
                return default;
            }
        }
    }
}
