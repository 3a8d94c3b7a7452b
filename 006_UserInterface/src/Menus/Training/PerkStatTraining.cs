namespace UserInterface.Menus.Training
{
    public class PerkStatTraining
    {
    }
}
