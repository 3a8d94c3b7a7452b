/*
 * Extends the partial GenericTab button with a public active flag and two protected static labels,
 * Inactive and Active.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using UserInterface.Menus.Shared.Interactive;

public partial class GenericTab : GenericButton
{
	#region Members
	public bool isActive;

	protected static string	Inactive		= "Inactive";
	protected static string	Active			= "Active";
	#endregion
}
