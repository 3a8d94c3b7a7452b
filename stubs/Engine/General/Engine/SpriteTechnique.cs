// Stand-in: how the engine draws a sprite: with its sprite shader, or as plain vertex colours.
namespace Ixtarex.Engine
{
    public enum SpriteTechnique
    {
        Shader,
        VertexColor,
    }
}
