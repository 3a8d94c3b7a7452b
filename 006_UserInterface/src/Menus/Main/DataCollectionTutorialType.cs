/*
 * Names the data-collection tutorial kinds; A has value 0, so an unset field of this type reads A,
 * not NONE.
 */
namespace UserInterface.Menus.Main
{
    public enum DataCollectionTutorialType
    {
        A,
        NONE,
    }
}
