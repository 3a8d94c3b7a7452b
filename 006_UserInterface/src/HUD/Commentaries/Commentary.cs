namespace UserInterface.HUD.Commentaries
{
    /// <summary>What a commentary line is: its category and who says it.</summary>
    public static class Commentary
    {
        public enum Categories
        {
            None,
            result,
        }

        /// <summary>The commentators: Joey's lines are written in the box, Elvis's are his animation.</summary>
        public enum Commentators
        {
            None,
            Joey,
            Elvis,
        }
    }

    /// <summary>The languages the commentary box compares the game's language with.</summary>
    public enum Language
    {
        ENGLISH,
    }

    public static class CommentaryLanguages
    {
        /// <summary>The language's name, as the game settings keep it.</summary>
        public static string GetName(this Language language)
        {
            return language.ToString();
        }

        /// <summary>Whether the text is null or empty.</summary>
        public static bool IsEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }
    }
}
