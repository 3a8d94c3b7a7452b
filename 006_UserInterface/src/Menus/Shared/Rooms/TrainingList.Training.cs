using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Training;

namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// The training menu's athletes list: a button for each athlete of the panel and the selected one's index (the
    /// menu switches its scrolling list's settings on once it has shown).
    /// </summary>
    partial class TrainingList
    {
        private readonly List<AthleteTrainingButton> _items = new List<AthleteTrainingButton>();

        public TrainingList()
        {
            list = new ItemList(this);
        }

        /// <summary>The athletes the list shows (PopulateList makes their buttons).</summary>
        public List<DB.Athlete.ID> Athletes { get; set; }

        public int selection { get; set; }

        public ItemList list { get; }

        /// <summary>Whether the selected button is raised over the others.</summary>
        public bool raiseUp { get; set; }

        public TouchData touch { get; } = new TouchData();

        /// <summary>The controller's focus moved to another control of the list.</summary>
        public event Action<IInteractiveControl> UpdateControllerList;

        public void AddItem(AthleteTrainingButton item, int index)
        {
            _items.Insert(Math.Min(index, _items.Count), item);
            addChild(item);
        }

        public void ResetListAndRemoveAllItems()
        {
            foreach (AthleteTrainingButton item in _items)
                removeChild(item);
            _items.Clear();
            selection = 0;
        }

        public void PopulateList()
        {
            if (Athletes == null)
                return;
            foreach (DB.Athlete.ID athlete in Athletes)
                AddItem(new AthleteTrainingButton(this) { Athlete = athlete }, _items.Count);
        }

        /// <summary>The athlete of the selected button (AthleteNone: none).</summary>
        public DB.Athlete.ID SelectedAthlete => selection >= 0 && selection < _items.Count ? _items[selection].Athlete : DB.Athlete.ID.AthleteNone;

        /// <summary>Brings the selection back onto the list's buttons.</summary>
        public void scrollToSelection()
        {
            selection = Math.Max(0, Math.Min(selection, _items.Count - 1));
        }

        /// <summary>Shows each button's athlete again (after his data changed).</summary>
        public void UpdateItemDisplay()
        {
            foreach (AthleteTrainingButton item in _items)
                item.UpdateDisplay();
        }

        public class ItemList
        {
            private readonly TrainingList _owner;

            public ItemList(TrainingList owner)
            {
                _owner = owner;
            }

            public int numItems => _owner._items.Count;
        }

        public class TouchData
        {
            /// <summary>Asked for each touch on the list: true leaves the touch to what lies over it.</summary>
            public event Func<TouchEventArgs, bool> shouldBlockTouch;
        }
    }
}
