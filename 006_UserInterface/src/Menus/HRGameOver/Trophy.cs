/*
 * A trophy with progress and string values, and a call that sends a stat to a database.
 */
using DB;

namespace UserInterface.Menus.HRGameOver
{
    public class Trophy
    {
        public void SendStat(Database database, object progress, object value2)
        {
        }

        public object Progress { get; set; }

        public object @string { get; set; }
    }
}
