/*
 * The base class that BackState derives from; it declares no members.
 */
namespace UserInterface.Menus.Training
{
    public class BackStateInfo
    {
    }
}
