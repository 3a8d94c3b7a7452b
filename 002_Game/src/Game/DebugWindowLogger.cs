using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using UnityEngine;
using Component = Ixtarex.Engine.Component;

namespace Game
{
    /// <summary>
    /// Our debug window components share the same functionality. This way they can be easily swapped between for example
    /// development/canvas/android environments since they can all be initialized the same and log the same initial datas
    /// </summary>
    [KeepInHeadlessMode(false)]
    public class DebugWindowLogger : Component
    {

        /// <summary>
        /// The main debug method where we report to whatever debug window component
        /// </summary>
        public void Log(string category, string message)
        {
        }

        /// <summary>
        /// Method by which we pipe in data to continually report to the debug window
        /// </summary>
        /// <param name="category"></param>
        /// <param name="debugInfoRetriever"></param>
        public void AttachCategoryListener(string category, GenericGetStringResultFunc debugInfoRetriever, float refreshTime = 1.0f)
        {
        }
	}

	/// <summary>
	/// Has no members, so an instance carries no data.
	/// </summary>
	public partial class LocalDebugArgs
	{
	}
}
