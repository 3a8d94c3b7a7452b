using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Control;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Training
{
    partial class TrainingMenu
    {
        private RootData _root;

        /// <summary>Queues a command of the menu (CommandManager runs the queue in order).</summary>
        public void AddCommand(Action<object> command)
        {
            CommandManager.AddCommand(command);
        }

        /// <summary>The assigned perk points a card can hold: five at most (one per star).</summary>
        public int Compatible5Stars(int assignedPerkPoints)
        {
            return Math.Min(assignedPerkPoints, 5);
        }

        /// <summary>value rounded down to a multiple of step.</summary>
        public int roundDown(int value, int step)
        {
            return value - value % step;
        }

        /// <summary>The picture a perk slot swaps to for a tier: the tier's frame in the database.</summary>
        public string CurrentSwapGIFPath(DB.Tier.ID tierId)
        {
            return DB.Database.Instance?.Get<DB.Tier>(tierId)?.m_tierFrame;
        }

        /// <summary>Asks the player with the text; confirming runs the action.</summary>
        public void ShowConfirmPopup(string text, Action<object> confirm)
        {
            RootMeta.ShowPopup(text, () => confirm(null), null);
        }

        /// <summary>Takes the menu's popup off (none is shown by the menu itself).</summary>
        public void HideConfirmPopup()
        {
            Root.Safe.displaypopup(null);
        }

        /// <summary>Runs once the menu shows: the first athlete's data is selected.</summary>
        public void Startup()
        {
            TrainingList_SelectionChanged(_trainingPanel.TrainingList.selection);
        }

        /// <summary>The athletes list hands the controller its new focus.</summary>
        public void UpdateControls(IInteractiveControl interactiveControl)
        {
            interactiveControl?.Hover();
        }

        /// <summary>Calls the handler on that touch of each clip.</summary>
        public void addTouch(IEnumerable<DisplayObject> targets, TouchEventType type, Action<object, TouchEventArgs> handler)
        {
            foreach (DisplayObject target in targets)
                addTouch(target, type, handler);
        }

        /// <summary>Calls the handler on that touch of the clip; the result says whether the touch goes on to the clips below.</summary>
        public TouchRegistration addTouch(DisplayObject target, TouchEventType type, Action<object, TouchEventArgs> handler)
        {
            var registration = new TouchRegistration();
            TouchEventHandler listener = (sender, e) =>
            {
                handler(sender, e);
                e.Handled = registration.cancelsTouch;
            };
            if (type == TouchEventType.Tap)
                ((InteractiveObject)target).TouchTap += listener;
            return registration;
        }

        /// <summary>Whether the touch is on one of the clips or on what they hold (the list leaves it to them).</summary>
        public bool shouldBlockTouch(IEnumerable<DisplayObject> clips, TouchEventArgs touch)
        {
            var blocking = new HashSet<DisplayObject>(clips);
            for (DisplayObject target = touch.Target; target != null; target = target.Parent)
            {
                if (blocking.Contains(target))
                    return true;
            }
            return false;
        }

        public void displaypopup(TrainingPopupPreEvolvePerkFail popup)
        {
            Root.Safe.displaypopup(popup);
        }

        /// <summary>The help button tells its text.</summary>
        private void helpButton_TouchTap(object sender, TouchEventArgs e)
        {
            ShowConfirmPopup(Loc.GetText((uint)_helpButton.InfoId).GetLocalizedString().Text, _ => { });
        }

        private void PerkStatTouched(object sender, TouchEventArgs e)
        {
            perkStat_TouchTap(sender, e);
        }

        /// <summary>The page the menu's buttons belong to (its own clip).</summary>
        public MovieClip Homepage => this;

        public MenuControllerData MenuController { get; } = new MenuControllerData();

        /// <summary>The root clip of the menu: the menu (training_menu), its popups and bridge.</summary>
        public RootData Root => _root ??= new RootData(this);

        public Rectangle Scale9GridRect { get; set; }

        /// <summary>The analytics of the training screen's spends.</summary>
        public TrainingAnalytics analyticsHelper { get; } = new TrainingAnalytics();

        /// <summary>The menus' navigation (GameState).</summary>
        public class MenuControllerData
        {
            public MenuControllerData Safe => this;

            public void Show<T>(MenuControllerData controller)
            {
                MenuManager.ChangeMenuTo(typeof(T));
            }
        }

        /// <summary>A touch handler's setting: whether it ends the touch.</summary>
        public class TouchRegistration
        {
            public bool cancelsTouch { get; set; } = true;
        }

        public class RootData
        {
            public RootData(TrainingMenu menu)
            {
                training_menu = menu;
            }

            public RootData Safe => this;

            public TrainingMenu training_menu { get; }

            /// <summary>The popup shown over the menu (null: none).</summary>
            public UserInterface.Popups.Popup currentPopup { get; private set; }

            public void displaypopup(UserInterface.Popups.Popup popup)
            {
                currentPopup = popup;
            }

            public MainBridgeComponent MainBridgeComponent => training_menu.GetBridge<MainBridgeComponent>();
        }
    }
}
