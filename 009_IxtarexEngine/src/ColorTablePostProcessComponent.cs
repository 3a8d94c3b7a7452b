/*
 * Applies colour grading as a post-process step. OnCreate loads the ColorTable material twice,
 * once with the ColorTable technique and once with Mix, loads a standard table, and collects the
 * ColorTableComponents to use. PostProcess runs a chain of Mix draws when the enabled tables'
 * amounts add up to more than about 0.001; otherwise it draws the source through the plain
 * ColorTable technique. Each Mix step blends from the previous table, or the standard table on the
 * first step, towards the current table by that table's Amount, writing into a temporary buffer
 * that becomes the next step's input.
 */
using Ixtarex.Sequences;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  [Component("Graphics/Post Process/Color table Post Process", false)]
  public partial class ColorTablePostProcessComponent : Component, IPostProcess, IDisposable
  {
    [FastToken("ColorTablePostProcess", "Amount")]
    private float amount_Token = 1f;
    [FastToken("ColorTablePostProcess", "RenderLayer")]
    private string renderLayer_Token = RenderInfo.Layer.ImagerLayer;
    private List<ColorTableComponent> colorTables = new List<ColorTableComponent>();
    /// <summary>
    /// Static, so GlobalEnabled turns this post-process on or off for every instance.
    /// </summary>
    [FastToken("ColorTablePostProcess", "Enabled")]
    private static bool ctr_enable_Token = true;
    private Texture standardTable;
    private Material colorTableMaterial;
    private Material mixMaterial;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnCreate()
    {
      // The standard table is the identity grading that the first mix step starts from.
      colorTableMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ColorTable");
      colorTableMaterial.Technique = "ColorTable";
      mixMaterial = Material.Create(Device, "Engine/Materials/PostProcess/ColorTable");
      mixMaterial.Technique = "Mix";
      standardTable = new Texture("Textures/color_table.tga", Servicer.GetFilePath("", 64), TextureType.Type2D, Ixtarex.Templates.PixelFormat.A8R8G8B8);
      UpdateColorTables();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose()
    {
      // Does nothing unless both the table material and the standard texture were created.
      if (colorTableMaterial == null || standardTable == null)
        return;
      standardTable.Dispose();
      colorTableMaterial.Dispose();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
    {
      if (colorTableMaterial == null || standardTable == null)
        return;
      // Example: two enabled tables with amounts 0 and 0.0005 add up to 0.0005, so the frame takes
      // the plain ColorTable path.
      if (ColorTables.Sum(current => current.Amount) > 0.0009999999747378752)
      {
        mixMaterial.Texture0 = source.Texture;
        // ColorTables is a lazy filter that is re-evaluated on each enumeration. The list fixes
        // the set of tables so the index and the previous table stay consistent.
        List<ColorTableComponent> enabledTables = ColorTables.ToList();
        RenderTarget previous = null;
        for (int index = 0; index < enabledTables.Count; ++index)
        {
          // The first step starts from the standard table; each later step starts from the
          // previous enabled table's texture.
          mixMaterial.Texture1 = index == 0 ? standardTable : enabledTables[index - 1].Texture;
          mixMaterial.Texture2 = enabledTables[index].Texture;
          mixMaterial.SetParamValue("_CUColorTableAlpha", enabledTables[index].Amount);
          RenderTarget buffer = RenderTarget.GetBuffer(source.Width, source.Height, source.Depth, source.Format, source.UseMultisampling, source.UseMipMaps, source.AutomaticResolve);
          Device.Context.Draw(ColorTablePostProcessComponent.Current, "Mix", mixMaterial, mixMaterial.Reflect, (Texture) null, buffer, null, false, null);
          // The previous buffer has been read as Texture0 by the draw that just ran, so only now
          // can its texture be disposed.
          if (previous != null)
            previous.Texture.Dispose();
          previous = buffer;
          mixMaterial.Texture0 = buffer.Texture;
        }
        // Repeats the last step's parameters with the last buffer as input, writing this time to
        // the real target.
        Device.Context.Draw(ColorTablePostProcessComponent.Current, "Mix", mixMaterial, mixMaterial.Reflect, (Texture) null, target, null, false, null);
        if (previous != null)
          previous.Texture.Dispose();
      }
      else
      {
        colorTableMaterial.Texture = source.Texture;
        Device.Context.Draw(ColorTablePostProcessComponent.Current, colorTableMaterial.Technique, colorTableMaterial, colorTableMaterial.Reflect, source, target, null, false, renderInfo);
      }
    }

    [FastCallback("ColorTablePostProcess", "Amount", 3)]
    [Range(0.0, 1.0)]
    public float Amount
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => amount_Token = value;
    }

    [FastCallback("ColorTablePostProcess", "RenderLayer", 3)]
    public string RenderLayer
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => renderLayer_Token = value;
    }

    public bool PostProcessEnabled
    {
      [MethodImpl(MethodImplOptions.NoInlining), FastGetter("ColorTablePostProcess", "Enabled")] get => ctr_enable_Token;
    }

    public int PostProcessPassCount
    {
      // PostProcess draws the whole mix chain in one call.
      [MethodImpl(MethodImplOptions.NoInlining), FastGetter("ColorTablePostProcess", "Passes")] get => 1;
    }

    [CustomFast("ColorTablePostProcess", "Enabled")]
    public static bool GlobalEnabled
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => ctr_enable_Token = value;
    }

    private IEnumerable<ColorTableComponent> ColorTables
    {
      // Only tables whose Enabled is true take part in the sum and in the mix chain.
      [MethodImpl(MethodImplOptions.NoInlining), FastGetter("ColorTablePostProcess", "ColorTables")] get => colorTables.Where(current => current.Enabled);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateColorTables()
    {
      // The tables on this object come first, then the others in the world, each once.
      colorTables = GameObject.GetComponents<ColorTableComponent>().Concat(World.Root.AllComponents.OfType<ColorTableComponent>()).Distinct().ToList();
    }
  }
}
