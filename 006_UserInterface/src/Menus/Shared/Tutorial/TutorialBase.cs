using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared;
using static Ixtarex.Engine.PlatformInfo;
using Ixtarex.Aspects;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class TutorialBase : MovieClip
    {
        protected bool isRemappableAppleMobileOS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var platformType = Engine.Instance.GetPlatformType();
                var remapableApplemMobileOSs = IOSPlatformInfos.GetRemapableAppleMobileOS();
                for (var i = 0; i < remapableApplemMobileOSs.Count; i++)
                {
                    if (remapableApplemMobileOSs[i] == platformType)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

		protected bool isGamepadPresent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return MenusInput.GamepadIndex != 0; }
        }

		protected bool isGamepadXbox
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return Engine.Instance.GetGamepad().isControllerXBox; }
        }

		protected bool isGamepadDualshock
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return Engine.Instance.GetGamepad().isControllerPlayStation; }
        }

		protected PlatformInfo.PlatformType CurrentPlatform
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return Engine.Instance.GetPlatformType(); }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public TutorialBase()
        {
        }
#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
			
			}
		}
#endif
	}
}
