/*
 * Declares GameBaseDll, a class with no members or behaviour.
 */
namespace Game.Base
{
    public class GameBaseDll
    {
    }
}
