/*
 * The enum is internal to this assembly; Top is 0, so default(VerticalAlignType) is Top.
 */
namespace UserInterface.Menus.Shared.Cards
{
	internal enum VerticalAlignType
	{
		Top,
		Center,
		Bottom
	}
}
