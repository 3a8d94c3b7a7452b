namespace UserInterface.Menus.Options
{
    partial class BaseSection
    {
        public object GetChildHolder()
        {
            return default;
        }

        public void HideSection()
        {
        }

        public void ShowSection()
        {
        }

        public object ID { get; set; }

        public BaseSection.Game__Data __Game__ { get; set; }

        public BaseSection.ContainerData container { get; set; }

        public class ContainerData
        {
            public void SetActive(bool value0)
            {
            }
        }

        public class Game__Data
        {
            public BaseSection.Game__Data.GLOBEData GLOBE { get; set; }

            public class GLOBEData
            {
                public object ChangeFxVol(int value0)
                {
                    return default;
                }

                public object ChangeMusicVol(int value0)
                {
                    return default;
                }

                public object ChangeVoiceChatVol(int value0)
                {
                    return default;
                }

                public object ChangeVoiceVol(int value0)
                {
                    return default;
                }

                public void LangSet()
                {
                }

                public void PlaySound(object sOUND_INTERFACE_YES)
                {
                }

                public void SaveSettings()
                {
                }

                public void ToggleDataCollection(bool val)
                {
                }

                public bool ToggleEmotes(bool val)
                {
                    return default;
                }

                public void ToggleHaptic(bool val)
                {
                }

                public bool ToggleSubtitles(bool val)
                {
                    return default;
                }

                public void ToggleVoiceChat(bool val)
                {
                }

                public BaseSection.Game__Data.GLOBEData Instance { get; set; }

                public BaseSection.Game__Data.GLOBEData.PlayerPrefsData PlayerPrefs { get; set; }

                public object PlayerProfile { get; set; }

                public object ProfileManager { get; set; }

                public object Settings { get; set; }

                public BaseSection.Game__Data.GLOBEData.SoundIdData SoundId { get; set; }

                public object UIGameLogic { get; set; }

                public class PlayerPrefsData
                {
                    public object Language { get; set; }
                }

                public class SoundIdData
                {
                    public object SOUND_INTERFACE_YES { get; set; }
                }
            }
        }
    }
}
