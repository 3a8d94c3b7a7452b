namespace UserInterface.HUD.Pitching
{
    public delegate void PitchPositionSetDelegate();
}
