namespace UserInterface.Menus.HRGameOver
{
    public class Lang
    {
        public object Get(string value0)
        {
            return default;
        }

        public static UserInterface.Menus.HRGameOver.Lang instance { get; set; }
    }
}
