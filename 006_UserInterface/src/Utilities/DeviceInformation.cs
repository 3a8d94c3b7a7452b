/*
 * Static store of screen and device facts. Public fields hold the screen size, its centre point, a
 * mobile flag and device-class flags. Read-only properties report proportions, platform and
 * cut-out offsets. Setup takes the stage, and private methods cover resolution, device type,
 * logging and resize handling. Every method and the static constructor have empty bodies, and the
 * getter-only properties have no initializers, so fields stay at false, 0 or null and properties
 * return those defaults.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.InAs3.Type;
using System.Runtime.CompilerServices;

namespace UserInterface.Utilities
{
    public static class DeviceInformation
    {
        /// <summary>
        /// Since 1.8 is above 1.5, any ratio that clears the long-phone bound also clears the phone
        /// bound.
        /// </summary>
        const float PhoneMinProportions = 1.5f;
        const float LongPhoneMinProportions = 1.8f;
        const float NotchWidth = 50;
        const float DynamicIslandWidth = 40;

        public static float screenWidth;
        public static float screenHeight;
        public static float screenMidX;
        public static float screenMidY;
        public static bool isMobile;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DeviceInformation()
        {
        }

        /// <summary>
        /// A getter-only static auto-property can be assigned only in the static constructor, which
        /// leaves it at 0; the other getter-only properties likewise stay false or 0.
        /// </summary>
        public static float screenProportions
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static bool isIOS
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static bool isMacOS
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static bool isAndroid
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static bool isNotch
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static float notchOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static bool isDynamicIsland
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static float dynamicIslandOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        public static bool isPhone;
        public static bool isPhoneLong;
        public static bool isTablet;
        public static bool isLaptop;
        public static bool isTv;
        public static string modelName;

        static Stage stage;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setup(Stage stageMain)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetupResolution()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void FigureOutDeviceType()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void OutputDeviceInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void OnResized(object sender, EventArgs e)
        {
        }
    }
}
