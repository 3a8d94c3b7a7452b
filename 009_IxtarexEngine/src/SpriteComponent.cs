/*
 * Builds a textured rectangle mesh and draws it with a sprite material, either as a camera-facing
 * quad with orientation or as a flat rectangle in the XY plane centred on the origin. Geometry
 * setters only set quadDirty, and OnBeforeRender rebuilds the mesh lazily. Color, opacity, flare,
 * depth-test and technique setters rebuild the property block at once through UpdateMaterial.
 * OnCreate loads the texture before the material because UpdateMaterial binds whatever texture is
 * already loaded, and OnDestroy hands both back to their owners. Each render also rebuilds the
 * mesh when the node's scale differs from the last recorded one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Templates;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    [KeepInHeadlessMode(false)]
	[Component("Graphics/Sprite", false)] //Optimized base class for positioning a 2D Plane facing the camera.
	public class SpriteComponent : MeshComponent, IFastAccess
	{		
		protected Texture	texture = null;
		protected Material	material = null;
		
		private bool legacyFlag = false;
		/// <summary>
		/// The default region (0,0,1,1) maps the full texture; UVOffset and UVScale overwrite only
		/// its offset or its size.
		/// </summary>
		protected Rectangle uvRegion = new Rectangle(0, 0, 1, 1);
		private float flareFactor = 0.0f;

		//BEGIN: Fast Access
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			// The casts unbox, so value must hold the exact type; a boxed double for Opacity
			// throws InvalidCastException. Unknown tokens do nothing, and level is not read.
			switch (token)
			{
				case 0: 	this.Size = (Vector2)value; break; //Size (Vector2)
				case 1: 	this.Color = (Color32)value; break; //Color (Color32)
				case 2: 	this.TextureName = (string)value; break; //TextureName (String)
				case 3: 	this.UseSRGB = (bool)value; break; //UseSRGB (Boolean)
				case 4: 	this.Opacity = (float)value; break; //Opacity (Single)
				case 5: 	this.FaceCamera = (bool)value; break; //FaceCamera (Boolean)
				case 6: 	this.Orientation = (Angle)value; break; //Orientation (Angle)
				case 7: 	this.CenterOriented = (bool)value; break; //CenterOriented (Boolean)
				case 8: 	this.UVRegion = (Rectangle)value; break; //UVRegion (Rectangle)
				case 9: 	this.UVOffset = (Vector2)value; break; //UVOffset (Vector2)
				case 10: 	this.UVScale = (Vector2)value; break; //UVScale (Vector2)
				case 11: 	this.FlareFactor = (float)value; break; //FlareFactor (Single)
				case 12: 	this.DepthTestEnabled = (bool)value; break; //DepthTestEnabled (Boolean)
				case 13: 	this.Technique = (SpriteTechnique)value; break; //Technique (SpriteTechnique)
			}
		}
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
		//END: Fast Access

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SpriteComponent()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnCreate()
		{
			base.OnCreate();

			// Only the camera-facing quad is built here; the flat rectangle is marked dirty, so
			// OnBeforeRender builds it.
			if (faceCamera)
			{
				UpdateQuad();
				quadDirty = false;
			}
			else
				SetQuadDirty();
			
			// The texture comes first because UpdateMaterial binds it only if one is already
			// loaded.
			UpdateTexture();
			UpdateMaterial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnDestroy()
		{
			// Both assets are released to the services that handed them out, and the references
			// are dropped before the base teardown runs.
			if (texture != null)
			{
				engine.rdev.NotifyTextureUnused(texture);
				texture = null;
			}

			if (material != null)
				engine.assetManager.NotifyMaterialUnused(material);
			material = null;

			base.OnDestroy();
		}

		private bool depthTestEnabled = false;
		private string textureParameterName = "_MainTex_Sampler";
		private string flareFactorParameterName = "_FlareFactor";

		/// <summary>
		/// Passed raw to the _Opacity shader value but divided by 100 for the mesh vertices, so 80
		/// becomes 80 and 0.8 respectively.
		/// </summary>
		protected float opacity = 0;
		private string textureName = string.Empty;
		private bool useSrgb = false;
		/// <summary>
		/// Selects RecreateQuad with orientation over the flat XY rectangle in DoUpdateQuad, and
		/// turns on the per-frame UpdateOrientation.
		/// </summary>
		protected bool faceCamera = false;

		/// <summary>
		/// Geometry setters only mark quadDirty, so several changes in one frame cause a single
		/// rebuild in OnBeforeRender; material setters call UpdateMaterial immediately instead.
		/// </summary>
		[global::System.ComponentModel.Category("General")]
		public Vector2 Size 
		{ [MethodImpl(MethodImplOptions.NoInlining)] set {size = value; SetQuadDirty();} }

		[global::System.ComponentModel.Category("General")]
		public Color32 Color { [MethodImpl(MethodImplOptions.NoInlining)] set { color = value; UpdateMaterial(); } }

		/// <summary>
		/// Loads the texture at once when the name is non-empty but leaves the material untouched,
		/// so the new texture is bound at the next UpdateMaterial call.
		/// </summary>
		[FileName("Texture", "*.tga;*.png")]
		[global::System.ComponentModel.Category("Texture")]
		public string TextureName { [MethodImpl(MethodImplOptions.NoInlining)] set {textureName = value;  UpdateTexture();} }
		/// <summary>
		/// Only stored; it takes effect when UpdateTexture next runs, such as on the next
		/// TextureName assignment.
		/// </summary>
		[global::System.ComponentModel.Description("Creates the texture with SRGB format")]
		public bool UseSRGB { [MethodImpl(MethodImplOptions.NoInlining)] set { useSrgb = value; } }

		[global::System.ComponentModel.Category("General")]
		public float Opacity { get { return opacity; } [MethodImpl(MethodImplOptions.NoInlining)] set {opacity = value; UpdateMaterial();} }

        [global::System.ComponentModel.Category("Orientation")]
		public bool FaceCamera { [MethodImpl(MethodImplOptions.NoInlining)] set {faceCamera = value; SetQuadDirty();} }
        [global::System.ComponentModel.Category("Orientation")]
        [VisibleIf("FaceCamera")]
		public Angle Orientation { [MethodImpl(MethodImplOptions.NoInlining)] set {orientation = value; SetQuadDirty();} }
        [global::System.ComponentModel.Category("Orientation")]
        [VisibleIf("FaceCamera")]
		public bool CenterOriented { [MethodImpl(MethodImplOptions.NoInlining)] set {centerOriented = value; SetQuadDirty();} }
		
		//BEGIN: Texture Manipulation
        [global::System.ComponentModel.Category("Texture")]     
		public Rectangle UVRegion { [MethodImpl(MethodImplOptions.NoInlining)] set { uvRegion = value; SetQuadDirty();} }
        [Browsable(false)]
        [TemplateIgnore(true)]
		public Vector2 UVOffset { [MethodImpl(MethodImplOptions.NoInlining)] set {uvRegion.Offset = value; SetQuadDirty();} }
        [TemplateIgnore(true)]
        [Browsable(false)]
		public Vector2 UVScale { [MethodImpl(MethodImplOptions.NoInlining)] set {uvRegion.Size = value; SetQuadDirty();} }
		//END: Texture Manipulation
        
        [global::System.ComponentModel.Category("General")]
        public float FlareFactor 
        { [MethodImpl(MethodImplOptions.NoInlining)] set { this.flareFactor = value; this.UpdateMaterial(); } }

        [global::System.ComponentModel.Category("Material")]
		public bool DepthTestEnabled { [MethodImpl(MethodImplOptions.NoInlining)] set { depthTestEnabled = value; UpdateMaterial(); } }
		protected SpriteTechnique	technique = SpriteTechnique.Shader; 
		[global::System.ComponentModel.Category("Material")]
		public SpriteTechnique Technique { [MethodImpl(MethodImplOptions.NoInlining)] set {technique = value; UpdateMaterial(); } }

		protected string materialFilename;

		/// <summary>
		/// Set by the geometry setters and consumed by OnBeforeRender or an overriding
		/// DoUpdateQuad, which clear it after each rebuild.
		/// </summary>
		protected bool quadDirty;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetQuadDirty()
		{
			quadDirty = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void UpdateQuad()
		{
			DoUpdateQuad();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DoUpdateQuad()
		{
			if (faceCamera)
			{
				// OnMeshChanged fires only when RecreateQuad returns true.
				if (mesh.RecreateQuad(uvRegion, opacity / 100.0f, new Vector2(0, 0), size, orientation, centerOriented))
					OnMeshChanged();
			}
			else
			{
				float width = size.X;
				float height = size.Y;

				float halfWidth = width / 2.0f;
				float halfHeight = height / 2.0f;

				mesh.RecreateXYRect(uvRegion, opacity / 100.0f, Vector2.Zero, width, height);
				// Bounds are centred on the origin at Z 0: size (4,2) gives min (-2,-1,0) and max
				// (2,1,0).
				mesh.bounds.min = new Vector3(-halfWidth, -halfHeight, 0);
				mesh.bounds.max = new Vector3(halfWidth, halfHeight, 0);

				OnMeshChanged();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void UpdateTexture()
		{
			// A null or empty name leaves the current texture as it is.
			if (!string.IsNullOrEmpty(textureName))
				texture = engine.rdev.CreateTexture(textureName, useSrgb);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected void UpdateMaterial()
		{
			// Reset on each call because only the Shader technique switches it to _MainTex; any
			// other technique keeps _MainTex_Sampler and the previous material.
			textureParameterName = "_MainTex_Sampler";

			switch (technique)
			{
				case SpriteTechnique.Shader:
					if(depthTestEnabled)
						material = engine.assetManager.GetDefaultMaterial(CoreMaterials.Sprite3_DepthTest);
					else
						material = engine.assetManager.GetDefaultMaterial(CoreMaterials.Sprite3_NoDepthTest);
					textureParameterName = "_MainTex";
					break;
			}
			// ClearAll wipes every value, the texture included, so each one is set again on every
			// call.
			propertyBlock.ClearAll();
			propertyBlock.SetColor ("_Color", color.ToColor());
			propertyBlock.SetFloat("normalOffset", 1.0f);
			propertyBlock.SetFloat("depthOffset", 0.0f);
			propertyBlock.SetFloat("depthScale", 1.0f);
			propertyBlock.SetFloat ("_Opacity", opacity);
			propertyBlock.SetFloat(flareFactorParameterName, this.flareFactor);

			if (texture != null)
                propertyBlock.SetTexture(textureParameterName, texture);
			else
			{
				// When there is no texture, a warning is logged and the missing-resource texture
				// is stored in the texture field; it is bound by the next UpdateMaterial call, not
				// by this one.
				Ixtarex.Logs.ApplicationLog.LogWarning("The texture for the material is not assigned!: " + materialFilename);
				DynamicResourceManager res = this.engine.assetManager.GetSharableObject<DynamicResourceManager>();
				texture = res.GetMissingResourceTexture();
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnBeforeRender(RenderInfo renderInfo)
		{
			if (quadDirty)
			{
				UpdateQuad();
				quadDirty = false;
			}

            if (faceCamera)
                mesh.UpdateOrientation();
    
			if (mesh.Length == 0)
				return;

            // Scale is compared exactly, so any change, however small, clears both command buffers
            // and the mesh and rebuilds it. The new scale is then recorded, so the rebuild happens
            // once per change.
            if ((mesh.State != null) && (lastScaleBeforeReRecordingCommandBufferWasAdded != orientedNode.Scale))
			{
				mesh.State.InBuffer.Reset();
				_renderCommandBuffer2.Reset();
				mesh.Length = 0;

				UpdateQuad();
				quadDirty = false;

              lastScaleBeforeReRecordingCommandBufferWasAdded = orientedNode.Scale;
            }

			if (mesh.State != null)
			{
				RenderContext.UniformData userData 	= new RenderContext.UniformData(orientedNode.World * mesh.State.TransformMatrix, propertyBlock);
				// The mesh buffer and the second buffer share the same world transform, material
				// and sort key 0xff00.
				renderInfo.AddRenderCommand(mesh.State.InBuffer, material, userData, 0xff00);
				renderInfo.AddRenderCommand(_renderCommandBuffer2, material, userData, 0xff00);
			}
		}
	}
}
