/*
 * Fills the pitch reference page. SetLanguage sets the page title and the three category titles,
 * and fills eight PitchTypeTutorial slots one after another through SetPitchData. Each slot gets a
 * pitch key, which supplies both its data and its localized name. After the texts are set, the
 * title's x position is stored in titleX.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.HUD;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchDescriptions : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public Textfield title;                

        public Textfield fastballTitle;
        public Textfield breakingTitle;
        public Textfield offspeedTitle;
        

        public PitchTypeTutorial fastball1;
        public PitchTypeTutorial fastball2;
        public PitchTypeTutorial fastball3;
        public PitchTypeTutorial breaking1;
        public PitchTypeTutorial breaking2;
        public PitchTypeTutorial breaking3;
        public PitchTypeTutorial offspeed1;
        public PitchTypeTutorial offspeed2;
        

        /// <summary>
        /// The title's x position as of the last SetLanguage call.
        /// </summary>
        float titleX;
        
        public void SetLanguage()
        {            
            title.text = GetLocalizedText(cLocText.Tutorial_Pitches_Title);
            // The key string decides what each slot shows, not the slot's field name; for example,
            // fastball1 receives the "fastball2" pitch and fastball2 the "fourseamer" pitch.
            SetPitchData("fastball2", fastball1);
            SetPitchData("fourseamer", fastball2);
            SetPitchData("sinker", fastball3);
            SetPitchData("knuckle", breaking1);
            SetPitchData("slider", breaking2);
            SetPitchData("curveball", breaking3);
            SetPitchData("splitter", offspeed1);
            SetPitchData("changeup", offspeed2);


            offspeedTitle.text = GetLocalizedText(cLocText.Tutorial_PitchingPitchDescription_OffspeedTitle);
            breakingTitle.text = GetLocalizedText(cLocText.Tutorial_PitchingPitchDescription_BreakingTitle);
            fastballTitle.text = GetLocalizedText(cLocText.Tutorial_PitchingPitchDescription_FastballTitle);
            // Taken after every text is set and refreshed on each call.
            titleX = title.x;
        }
        /// <summary>
        /// Uses one key for both the pitch data and the label's text id, so a slot's numbers and
        /// its name always describe the same pitch.
        /// </summary>
        void SetPitchData(string name, PitchTypeTutorial pitchType)
        {
            UserInterface.PitchData data = Common.GetPitchData(name);
            pitchType.SetDataManually(data);
            pitchType.pitchType.text = GetLocalizedText(Common.GetPitchLocId(name));            
        }

    }
}
