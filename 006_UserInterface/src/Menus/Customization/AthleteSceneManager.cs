using DB;
using System.Collections.Generic;

namespace UserInterface.Menus.Customization
{
    /// <summary>
    /// What the customization menus put on the athlete's 3D model: the element shown in each category, and the club whose
    /// uniform a pitcher (or whose slot a batter) wears. The model itself is drawn by the engine.
    /// </summary>
    public class AthleteSceneManager
    {
        public Dictionary<AthleteCustomizationTypes, AthleteCustomizationElement> Shown { get; } = new Dictionary<AthleteCustomizationTypes, AthleteCustomizationElement>();

        public ClubManager.ClubData Pitcher { get; private set; }

        public Athlete Batter { get; private set; }

        public int BatterClubSlot { get; private set; } = -1;

        public void CustomizeAthlete_UpdateBats(AthleteCustomizationElement bats) { Shown[AthleteCustomizationTypes.Bats] = bats; }

        public void CustomizeAthlete_UpdateEyeBlack(AthleteCustomizationElement eyeBlack) { Shown[AthleteCustomizationTypes.EyeBlack] = eyeBlack; }

        public void CustomizeAthlete_UpdateGloves(AthleteCustomizationElement gloves) { Shown[AthleteCustomizationTypes.Gloves] = gloves; }

        public void CustomizeAthlete_UpdateHelmets(AthleteCustomizationElement helmets) { Shown[AthleteCustomizationTypes.Helmets] = helmets; }

        public void CustomizeAthlete_UpdateMitts(AthleteCustomizationElement mitts) { Shown[AthleteCustomizationTypes.Mitts] = mitts; }

        public void CustomizeAthlete_UpdatePants(AthleteCustomizationElement pants) { Shown[AthleteCustomizationTypes.Pants] = pants; }

        public void CustomizeAthlete_UpdateShoes(AthleteCustomizationElement shoes) { Shown[AthleteCustomizationTypes.Shoes] = shoes; }

        public void CustomizeAthlete_UpdateSleeves(AthleteCustomizationElement sleeves) { Shown[AthleteCustomizationTypes.Sleeves] = sleeves; }

        /// <summary>A pitcher is shown in the whole club's uniform.</summary>
        public void CustomizeAthlete_UpdatePitcher(ClubManager.ClubData newPitcher)
        {
            Pitcher = newPitcher;
        }

        /// <summary>A batter (null: the one shown) is shown in the uniform of the club in that slot.</summary>
        public void CustomizeAthlete_UpdateBatter(Athlete batter, int unifClub)
        {
            if (batter != null) Batter = batter;
            BatterClubSlot = unifClub;
        }
    }
}
