/*
 * A sort tab holding a direction flag plus arrow and selection clips, which filters the states
 * that reach GenericTab.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Animations.TweenAccessors;

// ReSharper disable once CheckNamespace
namespace UserInterface.Menus.Shared.Rooms
{
    public class AthleteFiltersOrder : GenericTab
    {
        public bool isAscendent;
        public MovieClip arrowIcon;
        public MovieClip selected;
        
        public override string State
        {
            set
            {
                // A value equal to the enabled availability name is dropped here, so the base
                // State keeps its previous value.
                if (string.Equals(value, Availability.enabled.ToString())) return;
                base.State = value;
            }
        }

        protected static string Ascendent = "ASCENDING";
        protected static string Descendent = "DESCENDING";
    }
}
