/*
 * Holds one process-wide bool, TargetProperty, which is false until some code sets it.
 */
namespace UserInterface.Core.Navigation
{
    public class MovieScriptOverwrite
    {
        public static bool TargetProperty { get; set; }
    }
}
