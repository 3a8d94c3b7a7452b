/*
 * Declares TrainingPenaltiesMenu with no members.
 */
namespace UserInterface.Menus.Main
{
    public class TrainingPenaltiesMenu
    {
    }
}
