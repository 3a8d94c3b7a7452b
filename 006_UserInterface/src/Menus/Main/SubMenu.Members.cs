/*
 * Extends the partial SubMenu with layout, enter, exit and animation calls, the clicked button,
 * the navigation type, a meters panel and a fixed set of four buttons. BtnsData owns exactly four
 * Btn objects; callers reach them by index or copy them with ToList, and they toggle each button's
 * enabled state and marker only through its methods. The meters panel nests one record per bar,
 * each down to a _visible flag. PlayAnimation with a callback acts on the SubMenu itself, so its
 * callback always receives the menu.
 */
namespace UserInterface.Menus.Main
{
    partial class SubMenu
    {
        /// <summary>
        /// msg is passed by ref, so the caller's variable must be definitely assigned before the
        /// call and can be replaced by it.
        /// </summary>
        public void Layout(object layout, ref string msg)
        {
        }

        /// <summary>
        /// A single string argument picks this overload; adding a callback, even null, picks the
        /// overload below.
        /// </summary>
        public void PlayAnimation(string sUBMENU_4_BUTTONS_FRAME)
        {
        }

        /// <summary>Plays the animation at the label, then hands the clip to onEnd.</summary>
        public void PlayAnimation(string label, System.Action<Ixtarex.Engine.UI.Flash.Display.MovieClip> onEnd)
        {
            // No cast is made here, unlike GoalsContainer and TipsButtonContainer: passing this to
            // an Action<MovieClip> compiles only because SubMenu converts to MovieClip, so there
            // is no null clip path.
            GotoAndPlay(label);
            // onEnd fires in the same call, right after the jump is issued, not when the animation
            // finishes; a null onEnd is skipped.
            onEnd?.Invoke(this);
        }

        public void PlayEnter()
        {
        }

        public void PlayEntranceAnimation()
        {
        }

        public void PlayExit()
        {
        }

        public void RemoveAllObjects()
        {
        }

        public void ResetAll()
        {
        }

        /// <summary>
        /// CurrentClickedButton has no initializer and is null until assigned; its ID is untyped.
        /// </summary>
        public SubMenu.CurrentClickedButtonData CurrentClickedButton { get; set; }

        public System.Type CurrentNavigationType { get; set; }

        /// <summary>
        /// IN_ANIMATION starts as "in" but has a public setter, so code that plays it gets whatever
        /// label was last assigned.
        /// </summary>
        public string IN_ANIMATION { get; set; } = "in";

        /// <summary>
        /// _meters has no initializer, so it is null until a MetersData is assigned.
        /// </summary>
        public SubMenu.MetersData _meters { get; set; }

        /// <summary>
        /// The four player-button properties have no initializers and are null until set; each of
        /// their types offers only a parameterless SetLanguage.
        /// </summary>
        public SubMenu.BtnPlayer1Data btnPlayer1 { get; set; }

        public SubMenu.BtnPlayer2Data btnPlayer2 { get; set; }

        public SubMenu.BtnPlayer3Data btnPlayer3 { get; set; }

        public SubMenu.BtnPlayer4Data btnPlayer4 { get; set; }

        /// <summary>
        /// btns is created inline, so its four buttons exist from construction, and btns[0] through
        /// btns[3] need no null check unless btns itself is reassigned.
        /// </summary>
        public SubMenu.BtnsData btns { get; set; } = new SubMenu.BtnsData();

        public class BtnPlayer1Data
        {
            public void SetLanguage()
            {
            }
        }

        public class BtnPlayer2Data
        {
            public void SetLanguage()
            {
            }
        }

        public class BtnPlayer3Data
        {
            public void SetLanguage()
            {
            }
        }

        public class BtnPlayer4Data
        {
            public void SetLanguage()
            {
            }
        }

        public class BtnsData
        {
            /// <summary>
            /// Exactly four Btn objects are created up front, and the private readonly list is
            /// never handed out, so the count stays at four and only indexes 0 to 3 are valid.
            /// </summary>
            private readonly System.Collections.Generic.List<Btn> items = new System.Collections.Generic.List<Btn> { new Btn(), new Btn(), new Btn(), new Btn() };

            public System.Collections.Generic.List<Btn> ToList()
            {
                // Returns a new list holding the same Btn objects: adding to or removing from the
                // copy leaves the four buttons in place, but setting a copy entry's Text or
                // calling Disable on it changes the shared button.
                return new System.Collections.Generic.List<Btn>(items);
            }

            /// <summary>The sub-menu's i-th button (four).</summary>
            public Btn this[int i]
            {
                // List indexing throws ArgumentOutOfRangeException outside 0 to 3, for example
                // btns[4]. There is no setter, so a slot can't be swapped for another Btn.
                get { return items[i]; }
            }
        }

        /// <summary>A sub-menu button as the main menu fills it: its text and label, what a press does, enabled or
        /// not, and its new marker.</summary>
        public class Btn
        {
            /// <summary>
            /// Text and Label start null until the caller assigns them.
            /// </summary>
            public string Text { get; set; }

            public string Label { get; set; }

            /// <summary>
            /// onClickCallback starts null, so invoking it before assignment throws; a
            /// null-conditional call avoids that.
            /// </summary>
            public System.Action<object> onClickCallback { get; set; }

            /// <summary>
            /// Enabled starts true and has a private setter, so it changes only through Enable and
            /// Disable; calling either one twice leaves the same state.
            /// </summary>
            public bool Enabled { get; private set; } = true;

            /// <summary>
            /// HasMarker starts false and likewise changes only through ShowMarker and
            /// RemoveMarker, both of which are idempotent.
            /// </summary>
            public bool HasMarker { get; private set; }

            public void Enable()
            {
                Enabled = true;
            }

            public void Disable()
            {
                Enabled = false;
            }

            public void RemoveMarker()
            {
                HasMarker = false;
            }

            public void ShowMarker()
            {
                HasMarker = true;
            }
        }

        public class CurrentClickedButtonData
        {
            public object ID { get; set; }
        }

        /// <summary>
        /// Groups the meter panel's frame query, animation calls and visibility. Its six bar
        /// properties and _meters have no initializers and are null until assigned.
        /// </summary>
        public class MetersData
        {
            public void Disable()
            {
            }

            public int GetFrameNumber()
            {
                return default;
            }

            public void PlayAnimation(object sTEP_MAINTATUS_TRANS_PARTIAL)
            {
            }

            public void playAnimationInverse()
            {
            }

            public void setVisibleWithoutAnimation(bool value0)
            {
            }

            /// <summary>
            /// Enabled, Visible and _visible are three independent auto-properties; setting one
            /// never changes another.
            /// </summary>
            public bool Enabled { get; set; }

            public bool Visible { get; set; }

            public SubMenu.MetersData.AccuracyBarData _accuracyBar { get; set; }

            public SubMenu.MetersData.MeleeBarData _meleeBar { get; set; }

            public SubMenu.MetersData.MetersDataInfo _meters { get; set; }

            public SubMenu.MetersData.PowerBarData _powerBar { get; set; }

            public SubMenu.MetersData.SpeedBarData _speedBar { get; set; }

            public SubMenu.MetersData.StaminaBarData _staminaBar { get; set; }

            public SubMenu.MetersData.TrainingBarData _trainingBar { get; set; }

            public bool _visible { get; set; }

            /// <summary>
            /// Every bar type repeats the shape _bar, then _currentBar, then _visible, so setting
            /// one bar's flag walks three nullable levels, as in
            /// _accuracyBar._bar._currentBar._visible = false.
            /// </summary>
            public class AccuracyBarData
            {
                public SubMenu.MetersData.AccuracyBarData.BarData _bar { get; set; }

                public class BarData
                {
                    public SubMenu.MetersData.AccuracyBarData.BarData.CurrentBarData _currentBar { get; set; }

                    public class CurrentBarData
                    {
                        public bool _visible { get; set; }
                    }
                }
            }

            public class MeleeBarData
            {
                public SubMenu.MetersData.MeleeBarData.BarData _bar { get; set; }

                public class BarData
                {
                    public SubMenu.MetersData.MeleeBarData.BarData.CurrentBarData _currentBar { get; set; }

                    public class CurrentBarData
                    {
                        public bool _visible { get; set; }
                    }
                }
            }

            /// <summary>
            /// Pairs frame calls with an untyped currentFrame and movieClip; HideFrame takes an
            /// int, while ShowFrame takes the untyped currentFrame.
            /// </summary>
            public class MetersDataInfo
            {
                public int GetFrameNumber()
                {
                    return default;
                }

                public object HideFrame(int value0)
                {
                    return default;
                }

                public void ShowFrame(object currentFrame)
                {
                }

                /// <summary>
                /// Takes a frame number as an int, the same type GetFrameNumber returns.
                /// </summary>
                public void goToAndStop(int value0)
                {
                }

                public object currentFrame { get; set; }

                public object movieClip { get; set; }
            }

            public class PowerBarData
            {
                public SubMenu.MetersData.PowerBarData.BarData _bar { get; set; }

                public class BarData
                {
                    public SubMenu.MetersData.PowerBarData.BarData.CurrentBarData _currentBar { get; set; }

                    public class CurrentBarData
                    {
                        public bool _visible { get; set; }
                    }
                }
            }

            public class SpeedBarData
            {
                public SubMenu.MetersData.SpeedBarData.BarData _bar { get; set; }

                public class BarData
                {
                    public SubMenu.MetersData.SpeedBarData.BarData.CurrentBarData _currentBar { get; set; }

                    public class CurrentBarData
                    {
                        public bool _visible { get; set; }
                    }
                }
            }

            public class StaminaBarData
            {
                public SubMenu.MetersData.StaminaBarData.BarData _bar { get; set; }

                public class BarData
                {
                    public SubMenu.MetersData.StaminaBarData.BarData.CurrentBarData _currentBar { get; set; }

                    public class CurrentBarData
                    {
                        public bool _visible { get; set; }
                    }
                }
            }

            public class TrainingBarData
            {
                public SubMenu.MetersData.TrainingBarData.BarData _bar { get; set; }

                public class BarData
                {
                    public SubMenu.MetersData.TrainingBarData.BarData.CurrentBarData _currentBar { get; set; }

                    public class CurrentBarData
                    {
                        public bool _visible { get; set; }
                    }
                }
            }
        }
    }
}
