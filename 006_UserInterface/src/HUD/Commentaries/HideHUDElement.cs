namespace UserInterface.HUD.Commentaries
{
    /// <summary>Hides the HUD's elements (the pause button calls it when the game pauses).</summary>
    public delegate void HideHUDElement();
}
