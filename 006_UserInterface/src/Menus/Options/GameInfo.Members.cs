namespace UserInterface.Menus.Options
{
    partial class GameInfo
    {
        /// <summary>The text the quest bars show, in capitals (null stays null).</summary>
        public static string ConvertToUpperCase(object value0)
        {
            return value0?.ToString().ToUpperInvariant();
        }
    }
}
