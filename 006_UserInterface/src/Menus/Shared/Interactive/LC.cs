using System.Globalization;

namespace UserInterface.Menus.Shared.Interactive
{
    /// <summary>The culture numbers are formatted in.</summary>
    public class LC
    {
        public static CultureInfo cur
        {
            get { return CultureInfo.CurrentCulture; }
        }
    }
}
