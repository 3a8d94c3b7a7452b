/*
 * Exposes loading-screen text identifiers as static get-only properties. Every getter builds a new
 * engine LocId from the fixed group string "LoadingScreen" and a second string that equals the
 * property name. Callers pass the returned value wherever a LocId is taken instead of holding raw
 * strings, and nothing is stored between reads.
 */
namespace Strings
{
    public class LoadingScreen
    {
        /// <summary>
        /// Reading LoadingScreen.GettingProfile yields a LocId constructed from ("LoadingScreen",
        /// "GettingProfile"). Each other getter here follows the same two-string pattern with its
        /// own name as the second string.
        /// </summary>
        public static Ixtarex.Engine.LocId GettingProfile
        {
            get
            {
                return new Ixtarex.Engine.LocId("LoadingScreen", "GettingProfile");
            }
        }
        public static Ixtarex.Engine.LocId LoadingMenu
        {
            get
            {
                return new Ixtarex.Engine.LocId("LoadingScreen", "LoadingMenu");
            }
        }
        public static Ixtarex.Engine.LocId LoadingBattleWorld
        {
            get
            {
                return new Ixtarex.Engine.LocId("LoadingScreen", "LoadingBattleWorld");
            }
        }
        public static Ixtarex.Engine.LocId ReturningFromBattle
        {
            get
            {
                return new Ixtarex.Engine.LocId("LoadingScreen", "ReturningFromBattle");
            }
        }
        public static Ixtarex.Engine.LocId StartingTransactionServer
        {
            get
            {
                return new Ixtarex.Engine.LocId("LoadingScreen", "StartingTransactionServer");
            }
        }
        public static Ixtarex.Engine.LocId InitialisingBattleWorld
        {
            get
            {
                return new Ixtarex.Engine.LocId("LoadingScreen", "InitialisingBattleWorld");
            }
        }
    }
}
