namespace UserInterface.HUD
{
    public class BBRoyalMenu
    {
        /// <summary>The tint of each rank's icon, the first rank first (no file gives them: the medal colours).</summary>
        public static readonly uint[] rankColor = { 0xFFD700, 0xC0C0C0, 0xCD7F32 };
    }
}
