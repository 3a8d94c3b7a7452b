namespace UserInterface.Menus.Training
{
    public class FontManager
    {
        public string GetFont(object fv_rounded_reg)
        {
            return default;
        }

        public static UserInterface.Menus.Training.FontManager Instance()
        {
            return default;
        }

        public bool LocalizationUsesChineseFont()
        {
            return default;
        }
    }
}
