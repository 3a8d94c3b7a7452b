namespace Ixtarex.Engine
{
    /// <summary>
    /// What a VisibleSetFloor profile counts on its target mesh: vertices, or faces (three indices
    /// each).
    /// </summary>
    public enum VisibilityProfileElementType
    {
        Vertex,
        Face
    }

    /// <summary>
    /// How a VisibleSetFloor reads its profile range: Offset takes the range's ends as counts from
    /// each end of the element list, Range keeps the span between them.
    /// </summary>
    public enum VisibilityProfileMode
    {
        Offset,
        Range
    }
}
