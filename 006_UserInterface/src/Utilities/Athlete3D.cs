/*
 * MovieClip subclass with a LoadAthlete entry point taking a template file, an athlete ID and an
 * integer scale, and a static bridge field shared by all instances.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;

namespace UserInterface.Utilities
{
    public class Athlete3D : MovieClip, IFastAccess
    {
        static MainBridgeComponent bridge;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Athlete3D()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadAthlete(DB.FileID template, DB.Athlete.ID athleteId, int scale)
        {
        }
    }
}
