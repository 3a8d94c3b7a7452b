/*
 * A two-option batter/pitcher filter that keeps the chosen side in battersSelected and shows it on
 * the filterBatters and filterPitchers options. Both taps and code-driven selection go through
 * FilterChange, which updates both options and raises FilterChanged only when the side really
 * changes. PressBack passes its argument on to BackPressed subscribers. Both events keep their
 * subscribers in private delegate fields through explicit add and remove accessors.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;

// ReSharper disable once CheckNamespace
namespace UserInterface.Menus.Shared.Rooms
{
    public partial class AthleteFilters : MovieClip
    {
        private FilterChangeDelegate filterChangedHandler;
        private BackPressedDelegate backPressedHandler;

        public AthleteFiltersOption filterBatters;
        public AthleteFiltersOption filterPitchers;

        public bool battersSelected;

        public void FilterChange(bool battersShown)
        {
            // Acts only on a change. With battersSelected true, FilterChange(false) flips it to
            // false, selects the pitchers option and raises the event with false; a second call
            // with false does nothing.
            if (battersSelected != battersShown)
            {
                battersSelected = !battersSelected;
                
                filterBatters.SetSelected(battersSelected);
                filterPitchers.SetSelected(!battersSelected);
                
                filterChangedHandler?.Invoke(battersShown);
            }
        }
        
        public event FilterChangeDelegate FilterChanged
        {
            add => filterChangedHandler = (FilterChangeDelegate)global::System.Delegate.Combine(filterChangedHandler, value);
            remove => filterChangedHandler = (FilterChangeDelegate)global::System.Delegate.Remove(filterChangedHandler, value);
        }
        
        public void PressBack(object obj)
        {
            backPressedHandler?.Invoke(obj);
        }
        public event BackPressedDelegate BackPressed
        {
            add => backPressedHandler = (BackPressedDelegate)global::System.Delegate.Combine(backPressedHandler, value);
            remove => backPressedHandler = (BackPressedDelegate)global::System.Delegate.Remove(backPressedHandler, value);
        }
        
        /// <summary>
        /// Sets the flag directly without updating the options or raising FilterChanged, so a later
        /// FilterChange with the same value is ignored.
        /// </summary>
        public void InitFilter(bool isBatter)
        {
            battersSelected =  isBatter;
        }

        public AthleteFilters(){}

        private void SelectAthleteType(object obj)
        {
            // Any object other than filterBatters, including null, counts as choosing pitchers.
            FilterChange(obj == filterBatters);
        }
        
        private void AthleteFilters_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // A tap on any target other than filterBatters selects pitchers.
            FilterChange(touchEvent.target == filterBatters);
        }

        public delegate void BackPressedDelegate(object obj);
        public delegate void FilterChangeDelegate(bool battersShown);
    }
}
