/*
 * One static SilentPlayMC taking a MovieClip.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Permanent.Loading
{
    public class FakeSilentAnimations
    {
        public static void SilentPlayMC(MovieClip loading)
        {
        }
    }
}
