/*
 * A bridge reached through the static Instance method, which accepts a pitch speed listener.
 */
using System;

namespace UserInterface.HUD
{
    public class TGLBridge
    {
        public static UserInterface.HUD.TGLBridge Instance()
        {
            return default;
        }

        public void setPitchSpeedListener(Action<UserInterface.BridgeTypes.PitchSpeed> value0)
        {
        }
    }
}
