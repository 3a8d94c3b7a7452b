/*
 * ScaleX is 0, so a default ScaleAxis is ScaleX.
 */
namespace UserInterface.Utilities
{
	public enum ScaleAxis
	{
		ScaleX,
		ScaleY
	}
}
