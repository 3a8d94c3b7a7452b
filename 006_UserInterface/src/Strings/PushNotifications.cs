/*
 * Provides seven identifiers under the group "PushNotifications", each named Day1Hour followed by
 * an hour and Notification. Every getter returns a new LocId made of the group string and its own
 * name. The hours 1, 4, 10, 16, 19, 22 and 23 appear only inside the literals.
 */
namespace Strings
{
    public class PushNotifications
    {
        /// <summary>
        /// Declaration order does not follow hour order, and no code here maps an hour value to a
        /// key. Callers pick the property directly.
        /// </summary>
        public static Ixtarex.Engine.LocId Day1Hour1Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PushNotifications", "Day1Hour1Notification");
            }
        }
        public static Ixtarex.Engine.LocId Day1Hour23Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PushNotifications", "Day1Hour23Notification");
            }
        }
        public static Ixtarex.Engine.LocId Day1Hour22Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PushNotifications", "Day1Hour22Notification");
            }
        }
        public static Ixtarex.Engine.LocId Day1Hour16Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PushNotifications", "Day1Hour16Notification");
            }
        }
        public static Ixtarex.Engine.LocId Day1Hour4Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PushNotifications", "Day1Hour4Notification");
            }
        }
        public static Ixtarex.Engine.LocId Day1Hour19Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PushNotifications", "Day1Hour19Notification");
            }
        }
        public static Ixtarex.Engine.LocId Day1Hour10Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PushNotifications", "Day1Hour10Notification");
            }
        }
    }
}
