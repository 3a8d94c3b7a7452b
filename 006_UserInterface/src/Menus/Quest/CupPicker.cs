namespace UserInterface.Menus.Quest
{
    public class CupPicker
    {
        /// <summary>The players taking part (their names).</summary>
        public static System.Collections.Generic.List<string> ActivePlayersCaspar { get; set; } = new System.Collections.Generic.List<string>();
    }
}
