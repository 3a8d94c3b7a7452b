/*
 * Keys CharacterRenderConfig rows in Database.Find; None is 0, the default, and Shield is 1.
 */
namespace DBGame
{
    public enum CharacterRenderEffectTypes
    {
        None,
        Shield,
    }
}
