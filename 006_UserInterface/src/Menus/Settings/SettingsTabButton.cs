/*
 * A clickable settings tab whose label comes from a localized text id and is centred vertically in
 * the button. Its back clip follows the button's state by jumping to the frame named after that
 * state. Setting Type stores the id, localizes the label and recentres it, while SetLanguage only
 * refreshes the text. The token members read and write the fields by number, and dk maps field
 * names to those numbers.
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
    using System.Collections.Generic;
    using Ixtarex.Aspects;

    public class SettingsTabButton : ClipButton, IFastAccess
    {
        public MovieClip back;
        public Textfield title;
        /// <summary>
        /// Wraps the title textfield with letter spacing and a height that fits its text. Label
        /// changes go through this wrapper, not through title.
        /// </summary>
        private LocalizedTextBox _title;
        private LocId _type;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public System.Type SectionType { get; set; }

        /// <summary>
        /// The base is given 60, and the body reads title, so that field must already be set when
        /// it runs. Child mouse events are turned off so taps target the button itself, which
        /// SettingsMenu relies on when it compares e.Target.
        /// </summary>
        public SettingsTabButton()
            : base(60)
        {
            _title = new LocalizedTextBox(title, new Ixtarex.Casper.Text.TextBox.Format()
            {
                LetterSpacing = 2,
                HeightAdjustment = Ixtarex.Casper.Text.TextBox.AdjustmentType.ContainText
            });

            this.MouseChildren = false;
        }

        /// <summary>
        /// The text is set before the height is read, so centring uses the height of the new text.
        /// With Height 60 and a title 24 high, Y becomes (60 - 24) / 2 = 18.
        /// </summary>
        public LocId Type
        {
            get { return _type; }
            set
            {
                _type = value;
                SetLanguage();
                _title.Y = (Height - _title.Height) / 2;
            }
        }

        /// <summary>
        /// Only updates the text and does not recentre, so a translation of a different height
        /// keeps the old Y.
        /// </summary>
        public void SetLanguage()
        {
            _title.Text = _type.GetLocalizedString();
        }

        /// <summary>
        /// Write-only override. The base state is set first, then the back clip jumps to the frame
        /// whose label equals the state string.
        /// </summary>
        public override string State
        {
            set
            {
                base.State = value;
                this.back.GotoAndStop(value);
            }
        }

        /// <summary>
        /// Token 6 goes through the Type setter and token 7 through State, so they relocalize and
        /// recentre the label or move the back clip. Token 4 writes _type alone, without those
        /// effects. A nonzero level writes nothing.
        /// </summary>
        void IFastAccess.SetFastValue(int token, int level, object value) {
            if (level != 0) return;
            switch(token) {
            case 1: this.back = (global::Ixtarex.Engine.UI.Flash.Display.MovieClip)value;
            break;
            case 2: this.title = (global::Ixtarex.Engine.UI.Flash.Text.Textfield)value;
            break;
            case 3: this._title = (global::SharedComponents.UserInterface.Text.LocalizedTextBox)value;
            break;
            case 4: this._type = (global::Ixtarex.Engine.LocId)value;
            break;
            case 5: this.SectionType = (System.Type)value;
            break;
            case 6: this.Type = (global::Ixtarex.Engine.LocId)value;
            break;
            case 7: this.State = (System.String)value;
            break;
            default:
                throw new FastAccessException(token);
            }
        }

        /// <summary>
        /// State has no getter here, so token 7 returns null instead of throwing. A nonzero level
        /// also yields null.
        /// </summary>
        object IFastAccess.GetFastValue(int token, int level)
        {
            object result = null;
            if (level != 0)
            {
                return result;
            }
            switch(token) {
            case 7:
            break;
            case 1: result = this.back;
            break;
            case 2: result = this.title;
            break;
            case 3: result = this._title;
            break;
            case 4: result = this._type;
            break;
            case 5: result = this.SectionType;
            break;
            case 6: result = this.Type;
            break;
            default:
                throw new FastAccessException(token);
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static int dk(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null) __FastAccessMap = new System.Collections.Generic.Dictionary<FastTokenKey, int>(7){{new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsTabButton", "back"), 1}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsTabButton", "title"), 2}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsTabButton", "_title"), 3}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsTabButton", "_type"), 4}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsTabButton", "SectionType"), 5}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsTabButton", "Type"), 6}, {new FastTokenKey("[UserInterface.dll]UserInterface.Menus.Settings.SettingsTabButton", "State"), 7}};
            int result;
            if(!__FastAccessMap.TryGetValue(fastTokenKey, out result))
            {

            }
            // A hit returns the index with the level from bit 24 up, so Type at level 1 gives 6 |
            // (1 << 24) = 16777222.
            result |= level << 24;
            return result;
        }
    }
}
