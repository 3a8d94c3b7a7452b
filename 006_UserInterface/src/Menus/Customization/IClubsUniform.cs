namespace UserInterface.Menus.Customization
{
    public interface IClubsUniform
    {
        /// <summary>The uniform's card (a ClubUniformCardData).</summary>
        object data { get; }
    }
}
