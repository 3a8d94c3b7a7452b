/*
 * Groups the five settings tab buttons into one display clip. The constructor gives each button
 * its text id, and SetLanguage refreshes all five labels. The remaining members read and write the
 * five button fields by small integer token. dj maps a class-and-field key to a token, tagging the
 * level in the upper bits. GetFastValue and SetFastValue switch on that token and hand any nonzero
 * level to the base class.
 */
namespace UserInterface.Menus.Settings
{
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Text;
	using Ixtarex.Casper.Navigation;
	using Ixtarex.Casper.Text;
	using Ixtarex.Casper.Utility;
	using Ixtarex.Casper.Animation;
	using Ixtarex.Engine.Rendering;
	using System;
	using Ixtarex.Engine.UI.Flash.Events;
	using SharedComponents.Localization;
	using UserInterface.Core;
	using UserInterface.Menus.Home;
	using UserInterface.Shared.Menus;
	using UserInterface.Menus.About;
	using SharedComponents.Utilities.Animation.Easing;
	using Ixtarex.Casper.Interaction;
	using Ixtarex.Engine;
	using static Ixtarex.Engine.InputManager;
	using SharedComponents.UserInterface.Text;
    using Ixtarex.Casper;
    using SharedComponents.UserInterface;
    using SharedComponents.UserInterface.Diagnostics.WorldExplorer;
    using System.Collections.Generic;
    using Ixtarex.Aspects;

    public class SettingsButtons : MovieClip, IFastAccess
    {
        public SettingsTabButton btnAbout;
        public SettingsTabButton btnEULA;
        public SettingsTabButton btnPrivacy;
        public SettingsTabButton btnTerms;
        public SettingsTabButton btnSurvey;
        /// <summary>
        /// Key-to-token table for the five button fields, built on the first call to dj and shared
        /// by every instance.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// The body assigns none of the button fields, so they must already be non-null when it
        /// runs. Setting Type on each button also localizes its label and centres it vertically
        /// inside that button.
        /// </summary>
        public SettingsButtons()
        {
            btnAbout.Type = Strings.Menus.SettingsAbout;
            btnSurvey.Type = Strings.Menus.SettingsSurvey;
            btnEULA.Type = Strings.Menus.SettingsEULA;
            btnPrivacy.Type = Strings.Menus.SettingsPrivacy;
            btnTerms.Type = Strings.Menus.SettingsTerms;
        }

        /// <summary>
        /// Each button re-reads the text for the id it was given in the constructor, so this is the
        /// only call needed after a language change.
        /// </summary>
        public void SetLanguage()
        {
            this.btnAbout.SetLanguage();
            this.btnEULA.SetLanguage();
            this.btnPrivacy.SetLanguage();
            this.btnSurvey.SetLanguage();
            this.btnTerms.SetLanguage();
        }

        /// <summary>
        /// A nonzero level means the field belongs to a base class, so the call is passed down with
        /// the level reduced by one. At level 0, tokens 1 to 5 match the numbers in dj, and any
        /// other token throws FastAccessException.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value) {
            if (level != 0)
            {
                base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
                return;
            }
            switch(token) {
            case 1: this.btnAbout = (global::UserInterface.Menus.Settings.SettingsTabButton)value;
            break;
            case 2: this.btnEULA = (global::UserInterface.Menus.Settings.SettingsTabButton)value;
            break;
            case 3: this.btnPrivacy = (global::UserInterface.Menus.Settings.SettingsTabButton)value;
            break;
            case 4: this.btnTerms = (global::UserInterface.Menus.Settings.SettingsTabButton)value;
            break;
            case 5: this.btnSurvey = (global::UserInterface.Menus.Settings.SettingsTabButton)value;
            break;
            default:
                throw new FastAccessException(token);
            }
        }

        /// <summary>
        /// Mirrors SetFastValue: the same token numbers and the same hand-off to the base for
        /// nonzero levels. An unknown token at level 0 throws rather than returning null.
        /// </summary>
        object IFastAccess.GetFastValue(int token, int level)
        {
            object result;
            if (level != 0)
            {
                return base.__n7e112281d370f3d69a0cd4d1(token, level - 1);
            }
            switch(token) {
            case 1: result = this.btnAbout;
            break;
            case 2: result = this.btnEULA;
            break;
            case 3: result = this.btnPrivacy;
            break;
            case 4: result = this.btnTerms;
            break;
            case 5: result = this.btnSurvey;
            break;
            default:
                throw new FastAccessException(token);
            }
            return result;
        }

        /// <summary>
        /// Synchronized on a static method locks on the type, so the lazily built table is created
        /// only once even if two threads make the first call together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static int dj(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null) __FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey, int>(5){{new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsButtons", "btnAbout"), 1}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsButtons", "btnEULA"), 2}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsButtons", "btnPrivacy"), 3}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsButtons", "btnTerms"), 4}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsButtons", "btnSurvey"), 5}};
            int result;
            // A hit packs the level into bit 24 and up, so btnEULA at level 1 gives 2 | (1 << 24)
            // = 16777218. A miss asks MovieClip's lookup with the level raised by one, so the
            // level counts how many classes up the field was found.
            if(!__FastAccessMap.TryGetValue(fastTokenKey, out result)) result = MovieClip.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1); else result |= level << 24;
            return result;
        }
}
}
