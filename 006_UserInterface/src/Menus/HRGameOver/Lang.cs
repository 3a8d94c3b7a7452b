namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The texts under another name (the menus' Language).</summary>
    public class Lang
    {
        /// <summary>The text of a key.</summary>
        public string Get(string value0)
        {
            return Service.Get<Language>().Get(value0);
        }

        public static UserInterface.Menus.HRGameOver.Lang instance { get; set; } = new Lang();
    }
}
