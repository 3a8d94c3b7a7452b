namespace SharedComponents.UserInterface.Loader
{
    /// <summary>The loader of text drawn to textures; the substitute panels name it (as TextLoader) and call nothing of it.</summary>
    public class StringTextureLoader
    {
    }
}
