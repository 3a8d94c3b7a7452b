/*
 * Lists three ways to scale a background: keep the aspect ratio outside, keep it inside, or
 * DontKeepAspectRadio, which does not keep it.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Popup;
using Ixtarex.Util;

namespace SharedComponents.UserInterface
{
	public enum BackgroundScaleType
	{
		KeepAspectRatioOutside,
		KeepAspectRatioInside,
		DontKeepAspectRadio
	}
}
