/*
 * Contract for a positioned object that can check for, configure and start zipline use.
 */
using Ixtarex.Engine;

namespace Game.Components.Sim.ZipLines
{
    public interface IZiplineUser : TORBELIX.ISpatial
    {
        bool CanUseZipLine();
        void SetZipline(Time startTime, short startID);
        void KickOffZipLine();
    }
}
