/*
 * Supplies the identifiers under the group string "PN" as static get-only properties. Each builds
 * a new LocId whose second string matches the property name character for character, underscores
 * included. Some names use underscore-separated words and others use joined capitals, and the key
 * strings copy whichever form the property uses. Renaming a property to another style without
 * editing its literal leaves the key unchanged, while editing the literal changes it.
 */
namespace Strings
{
    public class PN
    {
        /// <summary>
        /// RedirectTxt and RedirectTitle are distinct keys. The key keeps exactly the property's
        /// spelling, so "RedirectTxt" must not be changed to a longer form in only one place.
        /// </summary>
        public static Ixtarex.Engine.LocId RedirectTxt
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "RedirectTxt");
            }
        }
        /// <summary>
        /// LaunchButton and IgnoreButton are the two Button-suffixed keys in this group. They
        /// return ("PN", "LaunchButton") and ("PN", "IgnoreButton").
        /// </summary>
        public static Ixtarex.Engine.LocId LaunchButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "LaunchButton");
            }
        }
        public static Ixtarex.Engine.LocId PlayersAvailableBattle
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "PlayersAvailableBattle");
            }
        }
        /// <summary>
        /// The two Shop_Black_Market keys differ after the shared prefix, Finish_Soon versus
        /// New_Content. Each must keep its full literal, including the trailing _Notification.
        /// </summary>
        public static Ixtarex.Engine.LocId Shop_Black_Market_Finish_Soon_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Shop_Black_Market_Finish_Soon_Notification");
            }
        }
        /// <summary>
        /// The absence day counts are written into the key strings. This class holds 1, 3, 7, 14
        /// and 30, declared in the order 7, 1, 30, 3, 14. Each count is a separate identifier, and
        /// no getter takes a day value. Another count would need another property with its own
        /// literal.
        /// </summary>
        public static Ixtarex.Engine.LocId Retention_Player_Absent_7_Days_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Retention_Player_Absent_7_Days_Notification");
            }
        }
        public static Ixtarex.Engine.LocId Retention_Player_Absent_1_Day_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Retention_Player_Absent_1_Day_Notification");
            }
        }
        public static Ixtarex.Engine.LocId Retention_Player_Absent_30_Days_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Retention_Player_Absent_30_Days_Notification");
            }
        }
        public static Ixtarex.Engine.LocId AchievementsNotice
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "AchievementsNotice");
            }
        }
        /// <summary>
        /// There are four Weekly_Contract keys: Starting_Soon, End, Daily_Reminder and End_Soon.
        /// Weekly_Contract_End and Weekly_Contract_End_Soon differ only by the final suffix, so
        /// dropping "_Soon" from a literal silently yields the other identifier.
        /// </summary>
        public static Ixtarex.Engine.LocId Weekly_Contract_Starting_Soon
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Weekly_Contract_Starting_Soon");
            }
        }
        public static Ixtarex.Engine.LocId Shop_Black_Market_New_Content_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Shop_Black_Market_New_Content_Notification");
            }
        }
        public static Ixtarex.Engine.LocId RedirectTitle
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "RedirectTitle");
            }
        }
        public static Ixtarex.Engine.LocId Season_End_Close
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Season_End_Close");
            }
        }
        /// <summary>
        /// FreeCrateReady, DailyCrateReady and DailyCrateReset use joined capitals, while the
        /// Crate_* keys use underscores. Both styles stay as written in their literals.
        /// </summary>
        public static Ixtarex.Engine.LocId FreeCrateReady
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "FreeCrateReady");
            }
        }
        public static Ixtarex.Engine.LocId NeedsEnterForeground
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "NeedsEnterForeground");
            }
        }
        public static Ixtarex.Engine.LocId DailyCrateReady
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "DailyCrateReady");
            }
        }
        public static Ixtarex.Engine.LocId Retention_Player_Absent_3_Days_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Retention_Player_Absent_3_Days_Notification");
            }
        }
        public static Ixtarex.Engine.LocId Weekly_Contract_End
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Weekly_Contract_End");
            }
        }
        /// <summary>
        /// The Crate_ keys (Ready_To_Open, No_Opening, Queue_Empty) each end in _Notification. That
        /// suffix is part of the key string, so it cannot be omitted when the literal is edited.
        /// </summary>
        public static Ixtarex.Engine.LocId Crate_Ready_To_Open_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Crate_Ready_To_Open_Notification");
            }
        }
        public static Ixtarex.Engine.LocId Crate_No_Opening_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Crate_No_Opening_Notification");
            }
        }
        public static Ixtarex.Engine.LocId IgnoreButton
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "IgnoreButton");
            }
        }
        public static Ixtarex.Engine.LocId Weekly_Contract_Daily_Reminder
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Weekly_Contract_Daily_Reminder");
            }
        }
        public static Ixtarex.Engine.LocId DailyCrateReset
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "DailyCrateReset");
            }
        }
        public static Ixtarex.Engine.LocId Weekly_Contract_End_Soon
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Weekly_Contract_End_Soon");
            }
        }
        public static Ixtarex.Engine.LocId Crate_Queue_Empty_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Crate_Queue_Empty_Notification");
            }
        }
        public static Ixtarex.Engine.LocId Party_Invitation_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Party_Invitation_Notification");
            }
        }
        /// <summary>
        /// Reading PN.Retention_Player_Absent_14_Days_Notification yields LocId("PN",
        /// "Retention_Player_Absent_14_Days_Notification"). It is the last of the five
        /// absence-count keys.
        /// </summary>
        public static Ixtarex.Engine.LocId Retention_Player_Absent_14_Days_Notification
        {
            get
            {
                return new Ixtarex.Engine.LocId("PN", "Retention_Player_Absent_14_Days_Notification");
            }
        }
    }
}
