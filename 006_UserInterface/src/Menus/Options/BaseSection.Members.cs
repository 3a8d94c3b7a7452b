namespace UserInterface.Menus.Options
{
    partial class BaseSection
    {
        private Ixtarex.Engine.UI.Flash.Display.MovieClip _childHolder;

        /// <summary>The clip the section puts its images in while it builds them (a new one once the last was taken off).</summary>
        public Ixtarex.Engine.UI.Flash.Display.MovieClip GetChildHolder()
        {
            if (_childHolder == null || _childHolder.Parent != this)
            {
                _childHolder = new Ixtarex.Engine.UI.Flash.Display.MovieClip();
                AddChild(_childHolder);
            }
            return _childHolder;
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

                public BaseSection.Game__Data.GLOBEData.PlayerProfileData PlayerProfile { get; set; }

                public BaseSection.Game__Data.GLOBEData.ProfileManagerData ProfileManager { get; set; }

                public BaseSection.Game__Data.GLOBEData.SettingsData Settings { get; set; }

                public BaseSection.Game__Data.GLOBEData.SoundIdData SoundId { get; set; }

                public BaseSection.Game__Data.GLOBEData.UIGameLogicData UIGameLogic { get; set; }

                public class PlayerPrefsData
                {
                    public object Language { get; set; }
                }

                public class PlayerProfileData
                {
                    public BaseSection.Game__Data.GLOBEData.PlayerProfileData.LoginInfoData LoginInfo { get; set; }

                    public BaseSection.Game__Data.GLOBEData.PlayerProfileData.PlayerInventoryData PlayerInventory { get; set; }

                    public class LoginInfoData
                    {
                        public int BBR_Streak { get; set; }
                    }

                    public class PlayerInventoryData
                    {
                        public object UnlockedCoaches { get; set; }
                    }
                }

                public class ProfileManagerData
                {
                    public bool IsActiveProfileThin()
                    {
                        return default;
                    }
                }

                public class SettingsData
                {
                    public object DataCollection { get; set; }

                    public string FxInitialVolume { get; set; }

                    public object Haptic { get; set; }

                    public int Language { get; set; }

                    public string MusicInitialVolume { get; set; }

                    public object ShowEmotes { get; set; }

                    public object Subtitles { get; set; }

                    public object VoiceChat { get; set; }

                    public string VoiceChatVolume { get; set; }

                    public string VoiceInitialVolume { get; set; }
                }

                public class SoundIdData
                {
                    public object SOUND_INTERFACE_YES { get; set; }
                }

                public class UIGameLogicData
                {
                    public void SetControlMode(object aUTO)
                    {
                    }
                }
            }
        }
    }
}
