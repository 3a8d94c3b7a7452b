/*
 * Title text plus a star display for career progress. SetName writes the title, and SetStars and
 * SetProgress pass their arguments unchanged to stars.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.LocIds;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Rooms;


namespace UserInterface.Menus.Main
{
    public class CareerProgress : MovieClip, IFastAccess
    {
        public Textfield title;
        public StatsStarsBase stars;

        public CareerProgress()
        {
        }

        public void SetName(LocId value)
        {
            title.SetTextSafe(value);
        }

        public void SetStars(int current, int max)
        {
            // With ?. the call does nothing when stars is null, whereas title in SetName is
            // dereferenced without a check.
            stars?.SetStars(current, max);
        }

        public void SetProgress(int progress, int min, int max)
        {
            stars?.SetProgress(progress, min, max);
        }
    }
}
