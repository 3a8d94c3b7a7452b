/*
 * Builds the perks tips page from four images and fourteen localized text clips. SetLanguage loads
 * each image from the library by numeric id and fills every text. SetItemList then orders all
 * eighteen clips in reading order, with the images placed between text clips and the last two
 * blocks each running title first, then bullets.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Tips
{
    public class PerksTips : TipsBase
    {
        public TipDescText description1a;
        public TipImage image1;
        public TipDescText description2a;
        public TipDescText description2b;
        public TipImage image2;
        public TipDescText description3a;
        public TipImage image3;
        public TipDescText description4a;
        public TipTitleText title4a;
        public TipBulletPoint tip4a;
        public TipBulletPoint tip4b;
        public TipBulletPoint tip4c;
        public TipImage image4;
        public TipTitleText title5a;
        public TipBulletPoint tip5a;
        public TipBulletPoint tip5b;
        public TipBulletPoint tip5c;
        public TipBulletPoint tip5d;

        public override void SetLanguage()
        {
            image1.image.setImage(Get<Library.Image>(460013));
            image2.image.setImage(Get<Library.Image>(460015));
            image3.image.setImage(Get<Library.Image>(360013));
            image4.image.setImage(Get<Library.Image>(460014));

            description1a.text = Loc.GetText(LocKey.PERK_TIP1A);
            description2a.text = Loc.GetText(LocKey.PERK_TIP2A);
            description2b.text = Loc.GetText(LocKey.PERK_TIP2B);
            description3a.text = Loc.GetText(LocKey.PERK_TIP3A);

            description4a.text = Loc.GetText(LocKey.PERK_TIP4A);
            // From section 4 on, the key letters run one ahead of the field letters. title4a reads
            // PERK_TIP4B and tip4a reads PERK_TIP4C, and the same shift holds for title5a and
            // tip5a through tip5d.
            title4a.text = Loc.GetText(LocKey.PERK_TIP4B);
            tip4a.text = Loc.GetText(LocKey.PERK_TIP4C);
            tip4b.text = Loc.GetText(LocKey.PERK_TIP4D);
            tip4c.text = Loc.GetText(LocKey.PERK_TIP4E);
            title5a.text = Loc.GetText(LocKey.PERK_TIP5A);
            tip5a.text = Loc.GetText(LocKey.PERK_TIP5B);
            tip5b.text = Loc.GetText(LocKey.PERK_TIP5C);
            tip5c.text = Loc.GetText(LocKey.PERK_TIP5D);
            tip5d.text = Loc.GetText(LocKey.PERK_TIP5E);
        }

        public override void SetItemList()
        {
            // There are eighteen entries, one per field, in reading order. A new field needs an
            // entry here as well as its text or image in SetLanguage.
            itemList = new List<MovieClip>
            {
                description1a,
                image1,
                description2a,
                description2b,
                image2,

                description3a,
                image3,
                description4a,
                title4a,
                tip4a,
                tip4b,
                tip4c,
                image4,
                title5a,
                tip5a,
                tip5b,
                tip5c,
                tip5d,
            };
        }
    }
}
