namespace UserInterface.Menus.Main
{
    public static class CasperTime
    {
        /// <summary>Seconds of one frame at the Casper clips' frame rate (60, ClipButton's default); no file gives it.</summary>
        public const float FRAME_TIME = 1f / 60;
    }
}
