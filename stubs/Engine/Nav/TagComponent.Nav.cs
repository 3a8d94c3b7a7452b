// Stand-in: what the navigation mesh tags read off the engine's tag component.
namespace Ixtarex.Engine
{
    public partial class TagComponent
    {
        /// <summary>Whether the tagged object is left out of what the tag marks it for.</summary>
        public bool Ignore { get; set; }
    }
}
