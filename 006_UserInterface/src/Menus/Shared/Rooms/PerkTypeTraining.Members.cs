using System;
using UserInterface.Menus.Training;

namespace UserInterface.Menus.Shared.Rooms
{
    partial class PerkTypeTraining
    {
        public void CreateInternals()
        {
        }

        public void SetBattersOnly()
        {
        }

        public void SetLanguage()
        {
        }

        public void SetPerkStatAssins(object perkStatsAssigns)
        {
        }

        public void SetPitchersOnly()
        {
        }

        public void SetTouch(object perkStatTouched)
        {
        }

        public void SetTrainingPoints(object currentItemId, object assignedPerkPoints)
        {
        }

        public void focusOnRanking(int index)
        {
        }

        public PerkTypeTraining.MaxLevel_txtData maxLevel_txt { get; set; }

        public PerkTypeTraining.Name_txtData name_txt { get; set; }

        public bool pausedFocusedTyping { get; set; }

        public PerkTypeTraining.PerkRightData perkRight { get; set; }

        public PerkTypeTraining.PerkStatDurabilityData perkStatDurability { get; set; }

        public PerkTypeTraining.PerkStatHustleData perkStatHustle { get; set; }

        public PerkTypeTraining.PerkStatRunData perkStatRun { get; set; }

        public PerkTypeTraining.PerkStatSpeedData perkStatSpeed { get; set; }

        public PerkTypeTraining.PerkStatThrowData perkStatThrow { get; set; }

        public PerkTypeTraining.PerkStatsAssinsData perkStatsAssins { get; set; }

        public object perksAssigns { get; set; }

        public class MaxLevel_txtData
        {
            public object text { get; set; }
        }

        public class Name_txtData
        {
            public TextAlign align { get; set; }
        }

        public class PerkRightData
        {
            public bool faster { get; set; }

            public bool pagingEnabled { get; set; }
        }

        public class PerkStatDurabilityData
        {
            public PerkTypeTraining.PerkStatDurabilityData.Name_txtData name_txt { get; set; }

            public class Name_txtData
            {
                public PerkTypeTraining.PerkStatDurabilityData.Name_txtData.Name_txtDataInfo name_txt { get; set; }

                public class Name_txtDataInfo
                {
                    public object text { get; set; }
                }
            }
        }

        public class PerkStatHustleData
        {
            public PerkTypeTraining.PerkStatHustleData.Name_txtData name_txt { get; set; }

            public class Name_txtData
            {
                public PerkTypeTraining.PerkStatHustleData.Name_txtData.Name_txtDataInfo name_txt { get; set; }

                public class Name_txtDataInfo
                {
                    public object text { get; set; }
                }
            }
        }

        public class PerkStatRunData
        {
            public PerkTypeTraining.PerkStatRunData.Name_txtData name_txt { get; set; }

            public class Name_txtData
            {
                public PerkTypeTraining.PerkStatRunData.Name_txtData.Name_txtDataInfo name_txt { get; set; }

                public class Name_txtDataInfo
                {
                    public object text { get; set; }
                }
            }
        }

        public class PerkStatSpeedData
        {
            public PerkTypeTraining.PerkStatSpeedData.Name_txtData name_txt { get; set; }

            public class Name_txtData
            {
                public PerkTypeTraining.PerkStatSpeedData.Name_txtData.Name_txtDataInfo name_txt { get; set; }

                public class Name_txtDataInfo
                {
                    public object text { get; set; }
                }
            }
        }

        public class PerkStatThrowData
        {
            public PerkTypeTraining.PerkStatThrowData.Name_txtData name_txt { get; set; }

            public class Name_txtData
            {
                public PerkTypeTraining.PerkStatThrowData.Name_txtData.Name_txtDataInfo name_txt { get; set; }

                public class Name_txtDataInfo
                {
                    public object text { get; set; }
                }
            }
        }

        public class PerkStatsAssinsData
        {
            public object Zip(object statsNames, Action value1)
            {
                return default;
            }
        }
    }
}
