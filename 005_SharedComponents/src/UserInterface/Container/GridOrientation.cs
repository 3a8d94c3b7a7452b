/*
 * Two grid orientations; horizontal is 0 and therefore the default value.
 */
namespace SharedComponents.UserInterface.Container
{
	using Ixtarex;
	using Ixtarex.Engine;
	using Ixtarex.Engine.Popup;
	using Ixtarex.Util;

	public enum GridOrientation
	{
		horizontal,
		vertical
	}
}
