using System;
using System.Collections.Generic;

namespace UserInterface.Menus
{
    public class Bridge
    {
        public Bridge.GetExternalInfosResult GetExternalInfos()
        {
            return default;
        }

        public bool GetHierarchyButtonsEnabled()
        {
            return default;
        }

        public string GetLocationSocialBanner(int value0)
        {
            return default;
        }

        public List<int> GetStadiumList()
        {
            return default;
        }

        public bool IsProcessingMessage(Type value0)
        {
            return default;
        }

        public void LaunchFTUE()
        {
        }

        public void PlayerProfileResetAllProgress()
        {
        }

        public void ResetCareerProgress()
        {
        }

        public void ResetFTUEDone()
        {
        }

        public void SetFTUEStepNotComplete()
        {
        }

        public static Bridge getInstance()
        {
            return default;
        }

        public static Bridge.LineupSourceType LineupSource { get; set; }

        public static Bridge Safe { get; set; }

        public class GetExternalInfosResult
        {
            public object getExternalLink(object type)
            {
                return default;
            }
        }

        public class LineupSourceType
        {
            public object TrainingMenu { get; set; }
        }
    }
}
