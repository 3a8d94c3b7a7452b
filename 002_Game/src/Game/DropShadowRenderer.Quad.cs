namespace Game
{
    /// <summary>
    /// The part of the drop-shadow renderer that DropShadowRenderer.cs lacks: the quad type that its mesh is made
    /// from (CreateMesh takes a list of them; its body is empty, so no member of a quad is read).
    /// </summary>
    public partial class DropShadowRenderer
    {
        private struct Quad
        {
        }
    }
}
