/*
 * Holds a matrix's rawData as a single untyped object property.
 */
namespace UserInterface.Menus.Shared.HUD
{
    public class Matrix3D
    {
        public object rawData { get; set; }
    }
}
