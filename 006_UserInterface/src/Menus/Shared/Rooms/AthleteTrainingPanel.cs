/*
 * Builds the training panel: a MovieClip holding four trainable stat rows, one perk row, an
 * athlete info view and a help button, plus a private list typed for the stat rows. It exposes
 * seven events, each with explicit add and remove accessors and its own private delegate field.
 * The stat events carry an AthleteAttributeType. The perk events carry current, assigned and
 * maximum stars. The two focus-check events carry an int index, and back-pressed carries an
 * object. Callers drive it through SetData, ResetAssignedStars, ShowAllIncreaseStatButtons and the
 * increase, decrease, focus and back methods.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using Game;
    using global::UserInterface.Menus.Shared.Cards;
    using global::UserInterface.Menus.Customization;
    public partial class AthleteTrainingPanel : MovieClip, IFastAccess {
        
        /// <summary>
        /// The stat rows are four separate public fields. The private statsList holds the same row
        /// type, so code can also walk the rows by index.
        /// </summary>
        public global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStat stat1;
        
        public global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStat stat2;
        
        public global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStat stat3;
        
        public global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStat stat4;
        
        /// <summary>
        /// The perk row is not an AthleteTrainingCardStat, so it can't go into statsList. Any loop
        /// over rows has to handle it separately.
        /// </summary>
        public global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStatPerk statPerk;
        
        public global::UserInterface.Menus.Customization.AthleteInfo athleteInfo;
        
        /// <summary>
        /// Same InfoButton type as the helpButton property below. That property has no getter, so
        /// reading the button back has to use a field like this one.
        /// </summary>
        public global::UserInterface.Menus.Shared.Interactive.InfoButton _helpButton;
        
        System.Collections.Generic.List<global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStat> statsList;

        private static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// Explicit add and remove accessors, here and on the six events below, mean the compiler
        /// creates no hidden backing field. The private delegate fields declared later are tied to
        /// += and -= only by what these accessors do.
        /// </summary>
        public event AthleteTrainingPanel.AthleteStatIncreasedDelegate AthleteStatIncreased {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
            }
        }
        
        /// <summary>
        /// Shares AthletePerkDelegate with AthletePerkDecreased, so one handler taking (current,
        /// assigned, maxStars) can subscribe to both.
        /// </summary>
        public event AthleteTrainingPanel.AthletePerkDelegate AthletePerkIncreased {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
            }
        }
        
        public event AthleteTrainingPanel.AthletePerkDelegate AthletePerkDecreased {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
            }
        }
        
        /// <summary>
        /// This event and its decrease counterpart pass only an int index, not a row, so a handler
        /// has to map the index to a row itself.
        /// </summary>
        public event AthleteTrainingPanel.ButtonFocusAfterIncreaseCheckedDelegate ButtonFocusAfterIncreaseChecked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
            }
        }
        
        public event AthleteTrainingPanel.ButtonFocusAfterDecreaseCheckedDelegate ButtonFocusAfterDecreaseChecked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
            }
        }
        
        public event AthleteTrainingPanel.AthleteStatDecreasedDelegate AthleteStatDecreased {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
            }
        }
        
        /// <summary>
        /// The delegate takes one object, the same shape as the private PressBack on each row and
        /// the public PressBack on this panel.
        /// </summary>
        public event AthleteTrainingPanel.BackPressedDelegate BackPressed {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteTrainingPanel() : 
                base() {
        }
        
        /// <summary>
        /// Write-only: callers can assign a button through this property but can't read one back.
        /// </summary>
        public global::UserInterface.Menus.Shared.Interactive.InfoButton helpButton {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        /// <summary>
        /// One private delegate field per event above, in the same order, each named after its
        /// event with a lowercase first letter. A C# delegate with no subscribers is null, so
        /// invoking one without a null check throws NullReferenceException.
        /// </summary>
        private AthleteTrainingPanel.AthleteStatIncreasedDelegate athleteStatIncreased;

        private AthleteTrainingPanel.AthletePerkDelegate athletePerkIncreased;

        private AthleteTrainingPanel.AthletePerkDelegate athletePerkDecreased;

        private AthleteTrainingPanel.ButtonFocusAfterIncreaseCheckedDelegate buttonFocusAfterIncreaseChecked;

        private AthleteTrainingPanel.ButtonFocusAfterDecreaseCheckedDelegate buttonFocusAfterDecreaseChecked;

        private AthleteTrainingPanel.AthleteStatDecreasedDelegate athleteStatDecreased;

        private AthleteTrainingPanel.BackPressedDelegate backPressed;
        
        public delegate void AthleteStatIncreasedDelegate(global::Game.AthleteAttributeType athleteStatType);
        
        /// <summary>
        /// Used by both perk events. IncreaseAthletePerk and DecreaseAthletePerk take the same
        /// three ints in the same order, for example current 2, assigned 1, maxStars 5.
        /// </summary>
        public delegate void AthletePerkDelegate(int current, int assigned, int maxStars);
        
        public delegate void AthletePerkUpgradedDelegate();
        
        public delegate void AthleteStatDecreasedDelegate(global::Game.AthleteAttributeType athleteStatType);
        
        public delegate void BackPressedDelegate(object obj);
        
        /// <summary>
        /// This type and ButtonFocusAfterDecreaseCheckedDelegate have identical signatures but are
        /// distinct delegate types. A method fits either one, but a variable of one type can't be
        /// assigned to the other without wrapping.
        /// </summary>
        public delegate void ButtonFocusAfterIncreaseCheckedDelegate(int index);
        
        public delegate void ButtonFocusAfterDecreaseCheckedDelegate(int index);

        /// <summary>
        /// Receives the row itself plus a price, while DecreaseAthleteStat receives only the
        /// attribute type and a price. Only the increase path is handed a row reference;
        /// CheckDecreaseFocus is the method that takes a row on the decrease side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IncreaseAthleteStat(global::Game.AthleteAttributeType athleteStatType, global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStat stat, int price) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IncreaseAthletePerk(int current, int assigned, int maxStars) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DecreaseAthletePerk(int current, int assigned, int maxStars) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DecreaseAthleteStat(global::Game.AthleteAttributeType athleteStatType, int price) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckDecreaseFocus(global::UserInterface.Menus.Shared.Rooms.AthleteTrainingCardStat stat) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PressBack(object obj) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetAssignedStars() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowAllIncreaseStatButtons(bool show) {
        }

        /// <summary>
        /// trainingPoints arrives as a count, but a row's SetData accepts only the bool
        /// hasTrainingPoints. Whatever reaches a row can say whether points exist, not how many, so
        /// 3 points and 1 point look the same there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(UserInterface.AthleteCardDetailsData data, int trainingPoints, bool animate) {
        }

        /// <summary>
        /// Private with a single object parameter, the shape of an Action&lt;object&gt; callback,
        /// like HideAllHelpBoxes below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowAllHelpBoxes(object obj) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideAllHelpBoxes(object obj) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
