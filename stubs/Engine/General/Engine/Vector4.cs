// Stand-in: members of the engine's Vector4 (Vectors.cs) that the code also calls.
namespace Ixtarex.Engine
{
    public partial struct Vector4
    {
        public static readonly Vector4 zero = new Vector4(0, 0, 0, 0);

        /// <summary>A handle to this value for a shader parameter.</summary>
        public Vector4 Ref() { return this; }
    }
}
