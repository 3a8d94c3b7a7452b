/*
 * Supplies a tips page made of one title and thirty-one bullet points of home-run advice.
 * SetLanguage pulls each localized string into its clip, and SetItemList places those same clips
 * into the itemList inherited from TipsBase, title first and then tip1 through tip31. Both methods
 * name every field by hand, so the two must stay in step. A field left out of SetItemList keeps
 * its text but is not in the list. A field left out of SetLanguage is listed with whatever text it
 * already had.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Tips
{
    public class HomeRunTips : TipsBase
    {
        /// <summary>
        /// Heading clip. It takes TRICKY_HOMERUNS rather than a HOMERUN_TIP key, and it sits first
        /// in itemList.
        /// </summary>
        public TipTitleText title;
        public TipBulletPoint tip1;
        public TipBulletPoint tip2;
        public TipBulletPoint tip3;
        public TipBulletPoint tip4;
        public TipBulletPoint tip5;
        public TipBulletPoint tip6;
        public TipBulletPoint tip7;
        public TipBulletPoint tip8;
        public TipBulletPoint tip9;
        public TipBulletPoint tip10;
        public TipBulletPoint tip11;
        public TipBulletPoint tip12;
        public TipBulletPoint tip13;
        public TipBulletPoint tip14;
        public TipBulletPoint tip15;
        public TipBulletPoint tip16;
        public TipBulletPoint tip17;
        public TipBulletPoint tip18;
        public TipBulletPoint tip19;
        public TipBulletPoint tip20;
        public TipBulletPoint tip21;
        public TipBulletPoint tip22;
        public TipBulletPoint tip23;
        public TipBulletPoint tip24;
        public TipBulletPoint tip25;
        public TipBulletPoint tip26;
        public TipBulletPoint tip27;
        public TipBulletPoint tip28;
        public TipBulletPoint tip29;
        public TipBulletPoint tip30;
        public TipBulletPoint tip31;

        /// <summary>
        /// Field tipN always takes HOMERUN_TIPN, so adding tip32 needs a field, a key and a line
        /// here. Each field is dereferenced directly, so a clip that is still null when this runs
        /// throws before the later tips are set.
        /// </summary>
        public override void SetLanguage()
        {
            title.text = Loc.GetText(LocKey.TRICKY_HOMERUNS);
            tip1.text = Loc.GetText(LocKey.HOMERUN_TIP1);
            tip2.text = Loc.GetText(LocKey.HOMERUN_TIP2);
            tip3.text = Loc.GetText(LocKey.HOMERUN_TIP3);
            tip4.text = Loc.GetText(LocKey.HOMERUN_TIP4);
            tip5.text = Loc.GetText(LocKey.HOMERUN_TIP5);
            tip6.text = Loc.GetText(LocKey.HOMERUN_TIP6);
            tip7.text = Loc.GetText(LocKey.HOMERUN_TIP7);
            tip8.text = Loc.GetText(LocKey.HOMERUN_TIP8);

            tip9.text = Loc.GetText(LocKey.HOMERUN_TIP9);
            tip10.text = Loc.GetText(LocKey.HOMERUN_TIP10);
            tip11.text = Loc.GetText(LocKey.HOMERUN_TIP11);
            tip12.text = Loc.GetText(LocKey.HOMERUN_TIP12);
            tip13.text = Loc.GetText(LocKey.HOMERUN_TIP13);
            tip14.text = Loc.GetText(LocKey.HOMERUN_TIP14);
            tip15.text = Loc.GetText(LocKey.HOMERUN_TIP15);
            tip16.text = Loc.GetText(LocKey.HOMERUN_TIP16);
            tip17.text = Loc.GetText(LocKey.HOMERUN_TIP17);
            tip18.text = Loc.GetText(LocKey.HOMERUN_TIP18);
            tip19.text = Loc.GetText(LocKey.HOMERUN_TIP19);
            tip20.text = Loc.GetText(LocKey.HOMERUN_TIP20);
            tip21.text = Loc.GetText(LocKey.HOMERUN_TIP21);
            tip22.text = Loc.GetText(LocKey.HOMERUN_TIP22);
            tip23.text = Loc.GetText(LocKey.HOMERUN_TIP23);
            tip24.text = Loc.GetText(LocKey.HOMERUN_TIP24);
            tip25.text = Loc.GetText(LocKey.HOMERUN_TIP25);

            tip26.text = Loc.GetText(LocKey.HOMERUN_TIP26);
            tip27.text = Loc.GetText(LocKey.HOMERUN_TIP27);
            tip28.text = Loc.GetText(LocKey.HOMERUN_TIP28);
            tip29.text = Loc.GetText(LocKey.HOMERUN_TIP29);
            tip30.text = Loc.GetText(LocKey.HOMERUN_TIP30);
            tip31.text = Loc.GetText(LocKey.HOMERUN_TIP31);
        }

        public override void SetItemList()
        {
            // The list order is the page order. A fresh list replaces any earlier one on every
            // call, so repeated calls never duplicate entries. A new tip also needs its entry
            // here, after tip31.
            itemList = new List<MovieClip>
            {
                title,
                tip1,
                tip2,
                tip3,
                tip4,
                tip5,
                tip6,
                tip7,
                tip8,
                tip9,

                tip10,
                tip11,
                tip12,
                tip13,
                tip14,
                tip15,
                tip16,
                tip17,
                tip18,
                tip19,
                tip20,

                tip21,
                tip22,
                tip23,
                tip24,
                tip25,
                tip26,
                tip27,
                tip28,
                tip29,

                tip30,
                tip31
            };
        }
    }
}
