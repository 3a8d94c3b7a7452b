/*
 * A MovieClip acting as one team tab: it takes hover and confirm actions, links to the tabs above
 * and below it, and has calls for flags, text, enabling, selection and transitions. Any value can
 * be attached to a tab under a string key through SetData and GetData, which share one dictionary
 * per tab. parent gives the holding clip only when that clip is a MovieClip, and null otherwise. x
 * hides the base float x with a double, so writes are cast to float and 0.1 reads back as
 * 0.100000001490116.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus
{
    public class TeamButtonTab : MovieClip
    {
        public object AddActionSetHover(object value0, Action<object> value1)
        {
            return default;
        }

        public void AddConfirmAction(Action value0)
        {
        }

        public DB.Club.ID GetClubId()
        {
            return default;
        }

        /// <summary>
        /// Holds every SetData value for this tab; a key set twice keeps the last value.
        /// </summary>
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();

        /// <summary>The value kept under key (the type's default when none is).</summary>
        public T GetData<T>(string key)
        {
            // A missing key gives default(T), e.g. 0 for int. A stored value must unbox to exactly
            // T: SetData("n", 5) followed by GetData<long>("n") throws InvalidCastException. A
            // null key throws ArgumentNullException.
            return data.TryGetValue(key, out object value) ? (T)value : default;
        }

        public object GetFlagLocDescription()
        {
            return default;
        }

        public object GetFlagLocText()
        {
            return default;
        }

        public object GetKey()
        {
            return default;
        }

        public object GetTeamMembers()
        {
            return default;
        }

        public void Hide()
        {
        }

        public bool Is2DReset()
        {
            return default;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// With no argument, value0 is true.
        /// </summary>
        public void Select(bool value0 = true)
        {
        }

        public void SetData<T>(string key, T data)
        {
            // The indexer overwrites rather than adds, so repeating a key never throws.
            this.data[key] = data;
        }

        public void SetSelected(bool state)
        {
        }

        public void SetDownButton(TeamButtonTab value0)
        {
        }

        public void SetEnabled(object value0)
        {
        }

        public void SetFlag(object value0)
        {
        }

        public void SetFlag(object club2, bool update3dModel)
        {
        }

        public void SetHasCareer()
        {
        }

        public void SetText(object value0)
        {
        }

        public void SetUpButton(TeamButtonTab value0)
        {
        }

        public void ShowDelayed(float value0)
        {
        }

        public void Toggle()
        {
        }

        public void TransitionToActive()
        {
        }

        public void TransitionToInactive()
        {
        }

        public int CompleteTeamIndex { get; set; }

        public bool Disabled { get; set; }

        public bool HasParameters { get; set; }

        public TeamButtonTab.LockedVersionData _lockedVersion { get; set; }

        public bool active { get; set; }

        public TeamButtonTab.FiltersData filters { get; set; }

        public int index { get; set; }

        /// <summary>The clip that holds the tab.</summary>
        public MovieClip parent { get { return Parent as MovieClip; } }

        /// <summary>The tab's x, as its menu lays the tabs out in doubles.</summary>
        public new double x { get { return base.x; } set { base.x = (float)value; } }

        public class FiltersData
        {
            public FiltersData Clone()
            {
                return default;
            }
        }

        public class LockedVersionData
        {
            public void gotoAndStop(int value0)
            {
            }
        }
    }
}
