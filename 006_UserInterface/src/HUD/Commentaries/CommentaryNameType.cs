/*
 * Names two commentary forms: COMMENTATOR with value 0 and COMMENTATORS with value 1.
 */
namespace UserInterface.HUD.Commentaries
{
    public enum CommentaryNameType
    {
        COMMENTATOR,
        COMMENTATORS,
    }
}
