namespace UserInterface.Menus.Training
{
    public class FontName
    {
        public static object FOT_RodinBokutoh_DB { get; set; }

        public static object fv_rounded_reg { get; set; }
    }
}
