namespace Ixtarex.Engine
{
    public partial class Mist
    {
        private Vector4 oscillation;

        /// <summary>
        /// Pan speed (x, y) and rotation speed (z, w) of the mist's noise, handed to the material.
        /// </summary>
        private void SetOscillation(Vector2 pan, Vector2 rotation)
        {
            oscillation = new Vector4(pan.X, pan.Y, rotation.X, rotation.Y);
            mistMaterial?.SetParameterValue("oscillation", oscillation);
        }
    }
}
