namespace UserInterface.Menus
{
    public class I18N
    {
        /// <summary>The text of a resource id: its key (the baseball resource texts are in no file).</summary>
        public static string Text(ResourceId id)
        {
            return id.ToString();
        }
    }
}
