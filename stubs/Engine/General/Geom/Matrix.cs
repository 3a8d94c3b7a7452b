// Stand-in: the engine's 4x4 matrix (in Flash geometry, where the code names it), real math.
// Row-vector convention: a point p becomes p * M, the translation sits in the fourth row, and A * B
// applies A first.
using System;

namespace Ixtarex.Engine.UI.Flash.Geom
{
    public partial struct Matrix : IEquatable<Matrix>
    {
        /// <summary>One row of four values.</summary>
        public partial struct Row
        {
            public float X;
            public float Y;
            public float Z;
            public float W;

            public Row(float x, float y, float z, float w) { X = x; Y = y; Z = z; W = w; }

            internal float this[int i] { get { return i == 0 ? X : i == 1 ? Y : i == 2 ? Z : W; } }
        }

        public Row Row1;
        public Row Row2;
        public Row Row3;
        public Row Row4;

        public Matrix(ref Row row1, ref Row row2, ref Row row3, ref Row row4)
        {
            Row1 = row1;
            Row2 = row2;
            Row3 = row3;
            Row4 = row4;
        }

        public Matrix(Row row1, Row row2, Row row3, Row row4) : this(ref row1, ref row2, ref row3, ref row4) { }

        public static readonly Matrix Identity = new Matrix(new Row(1, 0, 0, 0), new Row(0, 1, 0, 0), new Row(0, 0, 1, 0), new Row(0, 0, 0, 1));

        public float this[int row, int column]
        {
            get { return GetRow(row)[column]; }
        }

        private Row GetRow(int i) { return i == 0 ? Row1 : i == 1 ? Row2 : i == 2 ? Row3 : Row4; }

        public Vector3 Translation { get { return new Vector3(Row4.X, Row4.Y, Row4.Z); } }

        public static Matrix TranslationMatrix(Vector3 t)
        {
            return new Matrix(new Row(1, 0, 0, 0), new Row(0, 1, 0, 0), new Row(0, 0, 1, 0), new Row(t.X, t.Y, t.Z, 1));
        }

        public static Matrix ScaleMatrix(Vector3 s)
        {
            return new Matrix(new Row(s.X, 0, 0, 0), new Row(0, s.Y, 0, 0), new Row(0, 0, s.Z, 0), new Row(0, 0, 0, 1));
        }

        public static Matrix RotationMatrix(Quaternion q)
        {
            var x = q * Vector3.UnitX;
            var y = q * Vector3.UnitY;
            var z = q * Vector3.UnitZ;
            return new Matrix(new Row(x.X, x.Y, x.Z, 0), new Row(y.X, y.Y, y.Z, 0), new Row(z.X, z.Y, z.Z, 0), new Row(0, 0, 0, 1));
        }

        /// <summary>Scale, then rotation, then translation.</summary>
        public static Matrix FromTransform(Vector3 translation, Quaternion rotation, Vector3 scale)
        {
            return ScaleMatrix(scale) * RotationMatrix(rotation) * TranslationMatrix(translation);
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            return new Vector3(
                p.X * Row1.X + p.Y * Row2.X + p.Z * Row3.X + Row4.X,
                p.X * Row1.Y + p.Y * Row2.Y + p.Z * Row3.Y + Row4.Y,
                p.X * Row1.Z + p.Y * Row2.Z + p.Z * Row3.Z + Row4.Z);
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            var rows = new Row[4];
            for (int i = 0; i < 4; i++)
            {
                var r = a.GetRow(i);
                float[] v = new float[4];
                for (int j = 0; j < 4; j++)
                    v[j] = r.X * b.Row1[j] + r.Y * b.Row2[j] + r.Z * b.Row3[j] + r.W * b.Row4[j];
                rows[i] = new Row(v[0], v[1], v[2], v[3]);
            }
            return new Matrix(rows[0], rows[1], rows[2], rows[3]);
        }

        public static Vector3 operator *(Vector3 p, Matrix m) { return m.TransformPoint(p); }

        public static bool operator ==(Matrix a, Matrix b) { return a.Equals(b); }
        public static bool operator !=(Matrix a, Matrix b) { return !a.Equals(b); }

        public bool Equals(Matrix o)
        {
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    if (this[i, j] != o[i, j])
                        return false;
            return true;
        }

        public override bool Equals(object obj) { return obj is Matrix m && Equals(m); }
        public override int GetHashCode() { return HashCode.Combine(Row1.X, Row2.Y, Row3.Z, Row4.X, Row4.Y, Row4.Z); }
    }
}
