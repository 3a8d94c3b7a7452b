namespace DBGame
{
    /// <summary>How a character shows or hides; the values index CharacterRenderManagerComponent's visibility component types, in their order.</summary>
    public enum CharacterRenderVisibilityTypes
    {
        Toggle,
        FadeFPP,
        FadeAlpha,
    }
}
