namespace UserInterface.Menus.Substitute
{
    public class UpfrontData
    {
        public UpfrontData(object substituteMenu, SubstituteMenu value1)
        {
        }
    }
}
