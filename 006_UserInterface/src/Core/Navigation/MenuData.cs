namespace UserInterface.Core.Navigation
{
    /// <summary>The customization section a menu opens on, and the button selected in it.</summary>
    public class MenuData
    {
        public MenuSection section;

        public int index;
    }
}
