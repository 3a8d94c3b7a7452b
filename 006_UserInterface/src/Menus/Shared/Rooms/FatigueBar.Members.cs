namespace UserInterface.Menus.Shared.Rooms
{
    partial class FatigueBar
    {
        public void SetFatigue(object userFatigue)
        {
        }

        /// <summary>Shows the band of the stamina left: fatigue spent out of maxFatigue.</summary>
        public void SetData(float fatigue, float maxFatigue)
        {
            SetData(new PitchControlsData { athleteCurrentStamina = maxFatigue - fatigue, athleteMaxStamina = maxFatigue });
        }

        /// <summary>The bar shows no text: a language change leaves it as it is.</summary>
        public void SubscribeToLanguageChange()
        {
        }

        public void SetLanguage()
        {
        }
    }
}
