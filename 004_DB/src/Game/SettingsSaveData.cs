/*
 * Serializable user settings: camera shake, audio volumes and toggles, haptics, colorblind mode,
 * videoboard options, privacy choices, language, manual mode and speed units. It also has a
 * constructor that takes another instance.
 */
using Ixtarex.Util.Serialization.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Game
{
    [Serializable]
    public class SettingsSaveData
    {
        // Audio
        public float cameraShakeIntensity;
        public int sfxVolume;
        public int musicVolume;
        public int voiceVolume;
        public bool isAudioEnabled;
        public bool isHapticEnabled;

        // Visual
        public bool isColorblindEnabled;

        // Videoboard
        public bool isDebugModeEnabled;
        public bool isSubtitlesEnabled;
        public bool isEmotesEnabled;

        // Privacy and security
        public bool isVoiceChatEnabled;
        public bool isDataCollectionEnabled;

        // Language
        public string languageCode;
        public bool hasManualModeOnceChosen;

        public SettingsSaveData()
        {
    
        }
        public SettingsSaveData(SettingsSaveData other)
        {
   
        }


        /// <summary>
        /// Declared after the constructors, but still a public field serialized like the others.
        /// </summary>
        public bool isManualEnabled;
        public SpeedUnits speedUnits;


    }
}
