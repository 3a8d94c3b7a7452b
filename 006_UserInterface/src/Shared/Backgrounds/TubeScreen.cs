using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Shared.Backgrounds
{
	/// <summary>
	/// Full-screen background of the loading screens; its reflection clip plays while the screen is
	/// shown.
	/// </summary>
	public class TubeScreen : MovieClip
	{
		public MovieClip reflection;
	}
}
