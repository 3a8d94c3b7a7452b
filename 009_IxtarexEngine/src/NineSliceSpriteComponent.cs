/*
 * Builds and draws a sprite as a nine-slice mesh, reusing SpriteComponent's properties, texture
 * and material handling but replacing how the mesh is built and drawn. DoUpdateQuad rebuilds the
 * sliced mesh when the mesh is missing or empty or quadDirty is set. Each frame OnBeforeRender
 * feeds the node's scale through the private Scale setter, so a scale change clears the mesh and
 * rebuilds it before drawing. ShowSlices and HideSlices rebuild mesh, texture and material at once
 * rather than waiting for the next render.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
	[KeepInHeadlessMode(false)]
	[Component("Obsolete/Graphics/NineSliceSprite", false)]
    [Obsolete]
	public class NineSliceSpriteComponent : SpriteComponent, IFastAccess
	{
		//BEGIN: Fast Access
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			// This token table is offset from SpriteComponent's: HideSlices takes 2 and ShowSlices
			// 15, shifting the shared properties by one. The casts unbox, so value must hold the
			// exact type; a boxed double for Opacity throws InvalidCastException.
			switch (token)
			{
				case 0: 	this.Size = (Vector2)value; break; //Size (Vector2)
				case 1: 	this.Color = (Color32)value; break; //Color (Color32)
				case 2: 	this.HideSlices(); break; //HideSlices (Void)
				case 3: 	this.TextureName = (string)value; break; //TextureName (String)
				case 4: 	this.UseSRGB = (bool)value; break; //UseSRGB (Boolean)
				case 5: 	this.Opacity = (float)value; break; //Opacity (Single)
				case 6: 	this.FaceCamera = (bool)value; break; //FaceCamera (Boolean)
				case 7: 	this.Orientation = (Angle)value; break; //Orientation (Angle)
				case 8: 	this.CenterOriented = (bool)value; break; //CenterOriented (Boolean)
				case 9: 	this.UVRegion = (Rectangle)value; break; //UVRegion (Rectangle)
				case 10: 	this.UVOffset = (Vector2)value; break; //UVOffset (Vector2)
				case 11: 	this.UVScale = (Vector2)value; break; //UVScale (Vector2)
                case 12: 	this.FlareFactor = (float)value; break; //FlareFactor (Single)
				case 13: 	this.DepthTestEnabled = (bool)value; break; //DepthTestEnabled (Boolean)
				case 14: 	this.Technique = (SpriteTechnique)value; break; //Technique (SpriteTechnique)
				case 15: 	this.ShowSlices(); break; //ShowSlices (Void)
			}
		}
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
		//END: Fast Access

		bool		showSlices = false;

		public Vector2 HorizontalScaledBounds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Update3x3SliceMeshBounds(ref mesh, value, 0, 1);
				OnMeshChanged();
			}
		}

		public Vector2 VerticalScaledBounds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Update3x3SliceMeshBounds(ref mesh, value, 1, 0);
				OnMeshChanged();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NineSliceSpriteComponent()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DoUpdateQuad()
		{
			// Rebuilds when there is no mesh or mesh state, the state has no attributes, or
			// quadDirty is set; opacity is divided by 100, so Opacity 50 reaches the mesh as 0.5.
			if (mesh == null || mesh.State == null || mesh.State.Attributes.Length == 0 || quadDirty)
			{
				Create3x3SliceMesh(out mesh, uvRegion, opacity / 100.0f, new Vector2(0, 0), size, new Vector2(20, 20));
				OnMeshChanged();
                quadDirty = false;
			}
		}

        Vector2 Scale
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
                // Changes under 0.01 in magnitude are ignored: going from (1,1) to (1.005,1) gives
                // 0.005 and keeps the mesh, while (1,1.02) rebuilds it. Setting quadDirty before
                // UpdateQuad forces DoUpdateQuad to recreate the mesh even though one still
                // exists.
                if ((lastRecordedScale - value).Magnitude > 1e-2)
                {
                    lastRecordedScale = value;
                    mesh.Length = 0;
                    _renderCommandBuffer.Reset();
                    quadDirty = true;
                    UpdateQuad();
                    quadDirty = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnBeforeRender(RenderInfo renderInfo)
        {
			// Runs first so that a scale change rebuilds the mesh before the empty-mesh check
			// below.
			Scale = orientedNode.Scale;

			if (mesh.Length == 0)
				return;

			if (faceCamera)
			{
				mesh.UpdateOrientation();
			}

			if (mesh.State != null)
			{
				RenderContext.UniformData userData = new RenderContext.UniformData(orientedNode.World * mesh.State.TransformMatrix, propertyBlock);
				// Both buffers are queued with sort key Int32.MaxValue, where SpriteComponent uses
				// 0xff00.
				renderInfo.AddRenderCommand(mesh.State.InBuffer, material, userData, Int32.MaxValue);
				renderInfo.AddRenderCommand(_renderCommandBuffer, material, userData, Int32.MaxValue);
			}
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Verb]
		public void ShowSlices()
		{
			// UpdateQuad runs at once; DoUpdateQuad sees quadDirty, rebuilds and clears it, so
			// nothing is left pending for OnBeforeRender.
			showSlices = true;
			quadDirty = true;

			UpdateQuad();
			UpdateTexture();
			UpdateMaterial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Verb]
		public void HideSlices()
		{
			showSlices = false;
			quadDirty = true;

			UpdateQuad();
			UpdateTexture();
			UpdateMaterial();
		}
	}
}
