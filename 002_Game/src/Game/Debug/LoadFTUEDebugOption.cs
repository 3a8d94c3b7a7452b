/*
 * Inspector action that restarts the FTUE. If the FTUE is active, it is finished and the main
 * Flash scene is reloaded for it, then ambient sound stops and the level reloads for FTUE.
 */
using Ixtarex.Casper.Reflection;
using Ixtarex.Util;
using Ixtarex.Engine;
using Ixtarex.Engine.Cache;
using Ixtarex.Engine.Utility;
using Ixtarex.Aspects;

namespace Game.Debug
{
    public class LoadFTUEDebugOption : Component
    {
        [Inspectable]
        public void LoadFTUE()
        {
            if (FTUEManager.isFTUEActive)
            {
                FTUEManager.FinishFTUE();
                FTUEManager.LoadMainFlashSceneForFTUE();
            }
            SoundManager.Instance.StopAmbient();
            FTUEManager.ReloadLevelForFTUE();
        }
        
    }
}
