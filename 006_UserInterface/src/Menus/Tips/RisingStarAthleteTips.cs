/*
 * Fills the rising-star athlete tips page. Four images are loaded from the library by id, and six
 * description clips get RISING_STAR_ATHLETE_TIP_0 through _5 in field order. SetItemList then
 * lists all ten clips in display order.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Tips
{
    internal class RisingStarAthleteTips : TipsBase
    {
        private TipDescText generalDescription;
        private TipImage RSAgeneralImage;
        private TipDescText mmDescription;
        private TipImage mmImage;
        private TipDescText evolveDescription;
        private TipDescText benchDescription;
        private TipImage benchImage;
        private TipDescText substituteDescription;
        private TipDescText evolutionDescription;
        private TipImage trainingImage;

        public override void SetLanguage()
        {
            RSAgeneralImage.image.setImage(Get<Library.Image>(460011));
            mmImage.image.setImage(Get<Library.Image>(360021));
            benchImage.image.setImage(Get<Library.Image>(360022));
            trainingImage.image.setImage(Get<Library.Image>(460012));

            generalDescription.text = Loc.GetText(LocKey.RISING_STAR_ATHLETE_TIP_0);
            mmDescription.text = Loc.GetText(LocKey.RISING_STAR_ATHLETE_TIP_1);
            evolveDescription.text = Loc.GetText(LocKey.RISING_STAR_ATHLETE_TIP_2);
            benchDescription.text = Loc.GetText(LocKey.RISING_STAR_ATHLETE_TIP_3);
            substituteDescription.text = Loc.GetText(LocKey.RISING_STAR_ATHLETE_TIP_4);
            evolutionDescription.text = Loc.GetText(LocKey.RISING_STAR_ATHLETE_TIP_5);
        }

        public override void SetItemList()
        {
            // Two pairs of descriptions follow each other with no image between: evolveDescription
            // and benchDescription, then substituteDescription and evolutionDescription. Keep that
            // order unless the page layout should change.
            itemList = new List<MovieClip>
            {
                generalDescription,
                RSAgeneralImage,
                mmDescription,
                mmImage,
                evolveDescription,
                benchDescription,
                benchImage,
                substituteDescription,
                evolutionDescription,
                trainingImage,
            };
        }
    }
}
