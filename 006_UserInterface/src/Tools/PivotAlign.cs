/*
 * Members are numbered Horizontal 0, Vertical 1, Both 2, so the default is Horizontal.
 */
namespace UserInterface.Tools 
{
	public enum PivotAlign
	{
		Horizontal,
		Vertical,
		Both
	}
}
