namespace UserInterface.Menus.Shared.HUD
{
    public partial class PitchTypeTraining
    {
        /// <summary>Shows the icon of the pitch's movement (frame "pitchIconID" and its number, as SetData names it).</summary>
        public void SetImage(int movementId)
        {
            pitchIcon.gotoAndStop(string.Format("pitchIconID{0}", movementId));
        }
    }
}
