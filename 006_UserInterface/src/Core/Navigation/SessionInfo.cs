/*
 * Holds one untyped Alias property, null until some code assigns it.
 */
namespace UserInterface.Core.Navigation
{
    public class SessionInfo
    {
        public object Alias { get; set; }
    }
}
