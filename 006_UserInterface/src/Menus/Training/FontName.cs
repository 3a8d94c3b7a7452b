namespace UserInterface.Menus.Training
{
    /// <summary>The fonts the training menu's tip names.</summary>
    public enum FontName
    {
        fv_rounded_reg,
        FOT_RodinBokutoh_DB
    }
}
