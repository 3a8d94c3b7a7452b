namespace UserInterface.Menus.Customization
{
    public interface IClubsUniform
    {
    }
}
