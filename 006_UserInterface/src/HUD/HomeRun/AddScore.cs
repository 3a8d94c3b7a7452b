/*
 * Declares AddScore as an empty public class under the home-run HUD namespace.
 */
namespace UserInterface.HUD.HomeRun
{
    public class AddScore
    {
    }
}
