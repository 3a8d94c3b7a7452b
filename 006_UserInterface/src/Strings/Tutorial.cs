/*
 * Returns tutorial text identifiers from a partial class under the group string "Tutorial". Each
 * getter builds a new LocId with the property name as its key and keeps no state.
 */
namespace Strings
{
    public partial class Tutorial
    {
        public static Ixtarex.Engine.LocId TextFinished
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "TextFinished");
            }
        }
        /// <summary>
        /// This property differs from Menus.ConfirmButton in both strings, ("Tutorial",
        /// "ButtonConfirm") against ("Menus", "ConfirmButton"), so the two identifiers are
        /// independent.
        /// </summary>
        public static Ixtarex.Engine.LocId ButtonConfirm
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "ButtonConfirm");
            }
        }
        public static Ixtarex.Engine.LocId TextInspectChest
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "TextInspectChest");
            }
        }
        /// <summary>
        /// TextStartUnlockingChest and TextUnlockingChest differ only by the Start prefix. Editing
        /// either literal carelessly could make it collide with the other.
        /// </summary>
        public static Ixtarex.Engine.LocId TextStartUnlockingChest
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "TextStartUnlockingChest");
            }
        }
        public static Ixtarex.Engine.LocId TextGear
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "TextGear");
            }
        }
        public static Ixtarex.Engine.LocId TextUnlockingChest
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "TextUnlockingChest");
            }
        }
        public static Ixtarex.Engine.LocId TextCharacter
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "TextCharacter");
            }
        }
        public static Ixtarex.Engine.LocId TextOpenChest
        {
            get
            {
                return new Ixtarex.Engine.LocId("Tutorial", "TextOpenChest");
            }
        }
    }
}
