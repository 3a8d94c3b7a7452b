// Stand-in: the engine's 4x4 matrix as material code hands it to shaders; it keeps its rows.
// Row-vector convention as in Geom/Matrix.cs: the translation sits in the fourth row.
namespace Ixtarex.Engine
{
    public struct Matrix4
    {
        public Vector4 Row1;
        public Vector4 Row2;
        public Vector4 Row3;
        public Vector4 Row4;

        public static readonly Matrix4 Identity = new Matrix4 { Row1 = new Vector4(1, 0, 0, 0), Row2 = new Vector4(0, 1, 0, 0), Row3 = new Vector4(0, 0, 1, 0), Row4 = new Vector4(0, 0, 0, 1) };

        public Vector3 Translation
        {
            get { return new Vector3(Row4.X, Row4.Y, Row4.Z); }
            set { Row4 = new Vector4(value, Row4.W); }
        }
    }
}
