using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Tab state is kept in isActive on each instance. The state names below belong to the class.
    /// </summary>
    public class SimpleTab : SimpleButton
    {
        /// <summary>
        /// Flag for checking if the SimpleTab object is active
        /// </summary>
        public bool isActive;
        /// <summary>
        /// States for when a Simple Tab object is inactive or active
        /// </summary>
        protected static string Inactive = "Inactive";
        /// <summary>
        /// Inactive and Active are static and not readonly, so assigning either one changes it for
        /// every SimpleTab and subclass.
        /// </summary>
        protected static string Active = "Active";
    }
}
