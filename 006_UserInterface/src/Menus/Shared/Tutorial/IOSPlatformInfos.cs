using System.Collections.Generic;
using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class IOSPlatformInfos
    {
        /// <summary>The Apple mobile systems on which a pad's buttons can be remapped.</summary>
        public static List<PlatformInfo.PlatformType> GetRemapableAppleMobileOS()
        {
            return new List<PlatformInfo.PlatformType> { PlatformInfo.PlatformType.IOS };
        }
    }
}
