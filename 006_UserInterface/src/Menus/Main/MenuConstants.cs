namespace UserInterface.Menus.Main
{
    public static class MenuConstants
    {
        /// <summary>Seconds a menu's appear / hide animation runs (no file gives it: a quarter second, the plain wait
        /// the callers imply between a menu hiding and the next one showing).</summary>
        public const float APPEAR_TIME = 0.25f;
    }
}
