/*
 * Holds one colour-table texture loaded from a TGA file, plus a blend amount clamped to the range
 * 0 to 1. The constructor loads the default table, and setting TextureFileName loads the new file
 * at once into the texture that the Texture property returns.
 */
using Ixtarex.Sequences;
using Ixtarex.Templates;
using Ixtarex.Util;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  [Component("Graphics/Post Process/Color Table", false)]
  public class ColorTableComponent : Component
  {
    [FastToken("ColorTable", "Amount")]
    private float amount_Token = 1f;
    [FastToken("ColorTable", "TextureFileName")]
    [TemplateNoUpdate]
    private string textureFileName = "Textures/color_table.tga";
    [FastGetter("ColorTable", "Texture")]
    private Texture texture_Getter;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ColorTableComponent()
    {
      UpdateTexture();
    }

    [FastCallback("ColorTable", "TextureFileName", 3)]
    [FileName("Textures", "*.tga")]
    public string TextureFileName
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        textureFileName = value;
        UpdateTexture();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateTexture() => texture_Getter = new Texture(textureFileName, Servicer.GetFilePath("", 64), TextureType.Type2D, PixelFormat.A8R8G8B8);

    [FastCallback("ColorTable", "Amount", 3)]
    [Range(0.0, 1.0)]
    public float Amount
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => amount_Token;
      // Clamp01 keeps the amount in range: for example, 1.4 becomes 1 and -0.2 becomes 0.
      [MethodImpl(MethodImplOptions.NoInlining)] set => amount_Token = MathHelper.Clamp01(value);
    }

    public Texture Texture
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => texture_Getter;
      [MethodImpl(MethodImplOptions.NoInlining)] private set => texture_Getter = value;
    }
  }
}
