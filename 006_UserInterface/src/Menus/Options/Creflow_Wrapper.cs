namespace UserInterface.Menus.Options
{
    public class Creflow_Wrapper
    {
        public void createSimpleMatchFlow(object stateObj)
        {
        }
    }
}
