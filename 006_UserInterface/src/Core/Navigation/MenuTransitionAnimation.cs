namespace UserInterface.Core.Navigation
{
    public static class MenuTransitionAnimation
    {
        /// <summary>Seconds of a short menu transition (no file gives it: a quarter second, as MenuConstants.APPEAR_TIME).</summary>
        public const float ANIM_TIME_SHORT = 0.25f;
    }
}
