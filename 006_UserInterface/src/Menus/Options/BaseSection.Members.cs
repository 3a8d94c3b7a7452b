using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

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
            Visible = false;
        }

        public void ShowSection()
        {
            Visible = true;
        }

        public object ID { get; set; }

        /// <summary>How the section's tab may be selected (the tips help: only once it has tips).</summary>
        public TabSelectState SelectState { get; set; }

        /// <summary>The input that drives the section (null: none).</summary>
        public SharedComponents.UserInterface.Control.ControllerInput Controller { get; set; }

        /// <summary>The clip the section's content is laid in: the section itself.</summary>
        public MovieClip Holder
        {
            get { return this; }
        }

        /// <summary>The section's height as laid out.</summary>
        public float GetActualHeight()
        {
            return Height;
        }

        protected Ixtarex.Casper.AssetFinder assets
        {
            get { return Ixtarex.Casper.AssetFinder.Instance; }
        }

        public BaseSection.ContainerData container { get; } = new BaseSection.ContainerData();

        public class ContainerData
        {
            public bool Active { get; private set; }

            public void SetActive(bool value0)
            {
                Active = value0;
            }
        }
    }

    public enum TabSelectState
    {
        NOT_SELECTABLE,
        DOWN_SELECTABLE
    }

    /// <summary>
    /// The game-wide state the options sections read and change (HelpTab.cs names it __Game__.GLOBE): the
    /// player's settings (volumes, switches, language), the login streak and unlocked coaches, the profile kind
    /// and the control mode. Each Change*Vol keeps the level it is given and gives it back; each Toggle* keeps
    /// the switch and tells whether it changed.
    /// </summary>
    public static class __Game__
    {
        public sealed class GLOBE
        {
            public static GLOBE Instance { get; } = new GLOBE();

            public static class SoundId
            {
                public const string SOUND_INTERFACE_YES = "SOUND_INTERFACE_YES";
            }

            /// <summary>The names the player's preferences are saved under.</summary>
            public static class PlayerPrefs
            {
                public const string Language = "Language";
            }

            public SettingsData Settings { get; } = new SettingsData();

            public PlayerProfileData PlayerProfile { get; } = new PlayerProfileData();

            public ProfileManagerData ProfileManager { get; } = new ProfileManagerData();

            public UIGameLogicData UIGameLogic { get; } = new UIGameLogicData();

            /// <summary>Raised with the id of each sound asked for.</summary>
            public event Action<string> SoundPlayed;

            /// <summary>Raised when the settings are to be saved.</summary>
            public event Action<SettingsData> SettingsSaved;

            /// <summary>Raised after the language setting changed.</summary>
            public event Action<int> LanguageSet;

            public int ChangeFxVol(int value0)
            {
                return Settings.FxInitialVolume = value0;
            }

            public int ChangeMusicVol(int value0)
            {
                return Settings.MusicInitialVolume = value0;
            }

            public int ChangeVoiceVol(int value0)
            {
                return Settings.VoiceInitialVolume = value0;
            }

            public int ChangeVoiceChatVol(int value0)
            {
                return Settings.VoiceChatVolume = value0;
            }

            public void LangSet()
            {
                LanguageSet?.Invoke(Settings.Language);
            }

            public void PlaySound(string soundId)
            {
                SoundPlayed?.Invoke(soundId);
            }

            public void SaveSettings()
            {
                SettingsSaved?.Invoke(Settings);
            }

            public void ToggleHaptic(bool val)
            {
                Settings.Haptic = val;
            }

            public bool ToggleSubtitles(bool val)
            {
                bool changed = Settings.Subtitles != val;
                Settings.Subtitles = val;
                return changed;
            }

            public bool ToggleEmotes(bool val)
            {
                bool changed = Settings.ShowEmotes != val;
                Settings.ShowEmotes = val;
                return changed;
            }

            public void ToggleVoiceChat(bool val)
            {
                Settings.VoiceChat = val;
            }

            public void ToggleDataCollection(bool val)
            {
                Settings.DataCollection = val;
            }

            public class SettingsData
            {
                public int FxInitialVolume { get; set; }

                public int MusicInitialVolume { get; set; }

                public int VoiceInitialVolume { get; set; }

                public int VoiceChatVolume { get; set; }

                public bool Haptic { get; set; }

                public bool Subtitles { get; set; }

                public bool ShowEmotes { get; set; }

                public bool VoiceChat { get; set; }

                public bool DataCollection { get; set; }

                public int Language { get; set; }
            }

            public class PlayerProfileData
            {
                public LoginInfoData LoginInfo { get; } = new LoginInfoData();

                public PlayerInventoryData PlayerInventory { get; } = new PlayerInventoryData();

                public class LoginInfoData
                {
                    /// <summary>Days in a row the player logged in.</summary>
                    public int BBR_Streak { get; set; }
                }

                public class PlayerInventoryData
                {
                    public List<int> UnlockedCoaches { get; } = new List<int>();
                }
            }

            public class ProfileManagerData
            {
                /// <summary>True while the active profile is a thin one (a profile with no full save).</summary>
                public bool ActiveProfileThin { get; set; }

                public bool IsActiveProfileThin()
                {
                    return ActiveProfileThin;
                }
            }

            public class UIGameLogicData
            {
                public ControlMode ControlMode { get; private set; }

                public void SetControlMode(ControlMode mode)
                {
                    ControlMode = mode;
                }
            }
        }
    }
}
