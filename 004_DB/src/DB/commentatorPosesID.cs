/*
 * Commentator poses with explicit values 0 to 3.
 */
namespace DB
{
public enum CommentatorPosesID
{
    Amazed = 0,
    Normal = 1,
    Surprised = 2,
    Excited = 3,
}
}
