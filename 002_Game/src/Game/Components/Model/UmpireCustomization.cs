using Ixtarex.Engine;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Util;
using Ixtarex.Templates;
using Ixtarex.Aspects;
using System.ComponentModel;
using DB;
using System;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Model
{
	using Verb = Ixtarex.Util.VerbAttribute;

	public partial class UmpireCustomization : ModelCustomizerBase, IFastAccess
	{
		private class ModelCustomizationData
		{
			public string meshFilename;
			public string diffuseFilename;
			public string normalFilename;
			public string diffuseFilename2;
			public string normalFilename2;
			public string renderLayers;
			public bool castsShadows;
		}

		public void SetFromDatabase(UmpiresVisua.ID umpireID, UmpireClothingStyle style)
		{
			IDictionary<string, ModelCustomizationData> customizationData = null;
			NamedKeyedArray entryArr = UmpiresVisua.GetEntry((uint)umpireID);
			if (entryArr != null)
			{
				customizationData = new Dictionary<string, ModelCustomizationData>();

				ModelCustomizationData buildData = new ModelCustomizationData();

				object customData = entryArr.GetCustomData();
				if (customData != null)
				{
					customData = ((object[])customData);
					if (customData != null)
					{
						buildData.meshFilename = (string)((object[])customData)[(int)UmpiresVisua.CustomData.MeshPath];
						buildData.diffuseFilename = (string)((object[])customData)[(int)UmpiresVisua.CustomData.DiffuseTexturePath];
						buildData.normalFilename = (string)((object[])customData)[(int)UmpiresVisua.CustomData.NormalTexturePath];
						buildData.diffuseFilename2 = (string)((object[])customData)[(int)UmpiresVisua.CustomData.DiffuseTexture2Path];
						buildData.normalFilename2 = (string)((object[])customData)[(int)UmpiresVisua.CustomData.NormalTexture2Path];
						buildData.renderLayers = (string)((object[])customData)[(int)UmpiresVisua.CustomData.RenderLayers];
						buildData.castsShadows = (bool)((object[])customData)[(int)UmpiresVisua.CustomData.CanCastShadows];
					}
				}
				customizationData.Add("", buildData);
			}

			CharacterCustomizationData data = Game.Sim.Globals.Database.GetClothingStyleData(style);
			if( data != null )
			{
				if( customizationData == null )
				{
					customizationData = new Dictionary<string, UmpireCustomization.ModelCustomizationData>();
				}
				if( data.RightLeg != null )
				{
					customizationData["Right_Leg"] = new ModelCustomizationData { meshFilename = data.RightLeg.MeshFilename, diffuseFilename = data.RightLeg.DiffuseFilename, normalFilename = data.RightLeg.NormalFilename, renderLayers = data.RightLeg.RenderLayers };
				}
				if( data.LeftLeg != null )
				{
					customizationData["Left_Leg"] = new ModelCustomizationData { meshFilename = data.LeftLeg.MeshFilename, diffuseFilename = data.LeftLeg.DiffuseFilename, normalFilename = data.LeftLeg.NormalFilename, renderLayers = data.LeftLeg.RenderLayers };
				}
				if( data.Shirt != null )
				{
					customizationData["Shirt"] = new ModelCustomizationData { meshFilename = data.Shirt.MeshFilename, diffuseFilename = data.Shirt.DiffuseFilename, normalFilename = data.Shirt.NormalFilename, renderLayers = data.Shirt.RenderLayers };
				}
				if( data.Helmet != null )
				{
					customizationData["Helmet"] = new ModelCustomizationData { meshFilename = data.Helmet.MeshFilename, diffuseFilename = data.Helmet.DiffuseFilename, normalFilename = data.Helmet.NormalFilename, renderLayers = data.Helmet.RenderLayers };
				}
				if( data.Proxy != null )
				{
					customizationData["Proxy"] = new ModelCustomizationData { meshFilename = data.Proxy.MeshFilename, diffuseFilename = data.Proxy.DiffuseFilename, normalFilename = data.Proxy.NormalFilename, renderLayers = data.Proxy.RenderLayers };
				}
			}

			if (customizationData != null)
				BuildCharacter(customizationData);
		}

		public override void GenerateDefaultCharacter()
		{
		}

		/// <summary>
		/// Generates the skeletons, materials, and meshes corresponding to the given customization data.
		/// </summary>
		private void BuildCharacter(IDictionary<string, ModelCustomizationData> customizationData)
		{
			Dictionary<string, List<MeshComponent>> meshComponentDictionary = BuildMeshDictionary();

			int totalMeshes = 0;
			foreach (ModelCustomizationData data in customizationData.Values)
			{
				if (!string.IsNullOrEmpty(data.meshFilename))
					++totalMeshes;
			}

			// Proxies are only used in fourraire/triparti fielding to coerce one skeleton to support animation data from another skeleton.
			bool hasProxySkeleton = customizationData.ContainsKey("Proxy");

			// Retag any meshes specified in the data.

			foreach (KeyValuePair<string, List<MeshComponent>> kv in meshComponentDictionary)
			{
				ModelCustomizationData data;
				if (!customizationData.TryGetValue(kv.Key, out data))
				{
					continue;
				}

				foreach (MeshComponent meshComponent in kv.Value)
				{
					meshComponent.RenderLayers = data.renderLayers;
				}
			}

			if (enableMeshes == null && enableAnimations == null)
			{
				string[] emptyArray = new string[totalMeshes];
				foreach (ModelCustomizationData data in customizationData.Values)
				{
					if (!string.IsNullOrEmpty(data.meshFilename))
						emptyArray[--totalMeshes] = data.meshFilename;
				}
				enableMeshes = emptyArray;
				enableAnimations = emptyArray;
				return;
			}

			if (hasProxySkeleton)
			{
				// For ease of sync with minor art revisions, we'll exploit the existence of the proxy mesh to mark if the skin uses a separate skeleton.
				// For example, scaled up fourraire/triparti characters and the catcher mask character would need to be cloned with its own skeleton.

				Ixtarex.Engine.GameObject[] meshes = gameObject.FindChildren<Ixtarex.Engine.GameObject>("Mesh", false);

				bool bindMeshSkeleton = false;	// Currently only applied to fourraire to triparti switch.
				foreach (Ixtarex.Engine.GameObject mesh in meshes)
				{
					List<MeshComponent> meshComponentList;
					if (!meshComponentDictionary.TryGetValue(mesh.name, out meshComponentList))
					{
						continue;
					}
					ModelCustomizationData data;
					if (customizationData.TryGetValue(mesh.name, out data))
					{
						if (enableMeshes != null)
						{
							bool enabled = !disableMeshes.Contains(data.meshFilename);
							foreach (MeshComponent meshComponent in meshComponentList)
							{
								meshComponent.IsEnabled = enabled;
							}
						}
						foreach (MeshComponent meshComponent in meshComponentList)
						{
							if (meshComponent.Material == null)
								continue;

							SetupMaterial(mesh, data.diffuseFilename, data.normalFilename, data.diffuseFilename2, data.normalFilename2);
							SetupShadows(mesh, meshComponentList, data.castsShadows);
						}
						switch (mesh.name)
						{
							case "Lower_Body":
							case "Upper_Body":
							case "Arms":
								bindMeshSkeleton = true;
								break;
						}
					}
					else
					{
						// Not set in the database, copied here from art provided client data:
						if (mesh.name == "Male_proxy" || mesh.name == "Female_proxy")
						{
							foreach (MeshComponent meshComponent in meshComponentList)
							{
								meshComponent.IsEnabled = false;
							}
						}
					}
				}
				if (bindMeshSkeleton)
				{
					// Fourraire/Triparti requires bindpose and attachment setup.
					foreach (Ixtarex.Engine.GameObject mesh in meshes)
					{
						List<MeshComponent> meshComponentList;
						if (meshComponentDictionary.TryGetValue(mesh.name, out meshComponentList))
						{
							BindMeshSkeleton(mesh, meshComponentList);
						}
					}
				}
			}
			else
			{
				// Standard skin/meshes.
				Ixtarex.Engine.GameObject[] meshes = gameObject.FindChildren<Ixtarex.Engine.GameObject>("Mesh", false);
				foreach (Ixtarex.Engine.GameObject mesh in meshes)
				{
					List<MeshComponent> meshComponentList;
					if (!meshComponentDictionary.TryGetValue(mesh.name, out meshComponentList))
					{
						continue;
					}
					ModelCustomizationData data;
					if (customizationData.TryGetValue(mesh.name, out data))
					{
						if (enableMeshes != null)
						{
							bool enabled = !disableMeshes.Contains(data.meshFilename);
							foreach (MeshComponent meshComponent in meshComponentList)
							{
								meshComponent.IsEnabled = enabled;
							}
						}
						foreach (MeshComponent meshComponent in meshComponentList)
						{
							if (meshComponent.Material == null)
								continue;

							SetupMaterial(mesh, data.diffuseFilename, data.normalFilename, data.diffuseFilename2, data.normalFilename2);
							SetupShadows(mesh, meshComponentList, data.castsShadows);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles skeletal skinning for this mesh.
		/// </summary>
		private void BindMeshSkeleton(Ixtarex.Engine.GameObject mesh, List<MeshComponent> meshComponentList)
		{
			SkinnedSkeletonComponent skeleton = mesh.GetComponent<SkinnedSkeletonComponent>();
			skeleton.BindPose = new BindPose();
			skeleton.CalculateBindPose();

			foreach (MeshComponent mc in meshComponentList)
			{
				if (mc.Skeleton != null && mc.Skeleton != skeleton.SkeletonResource.Skeleton)
				{
					ErrorFormat("Mesh skeleton '{0}' on component '{1}' does not match assigned skeleton '{2}'. Ignoring mesh skeleton.",
						mc.Skeleton, mc.Name, skeleton.SkeletonResource.Skeleton.Name);
					continue;
				}
				mc.Skeleton = skeleton.SkinnedSkeleton;
			}
		}

		/// <summary>
		/// Sets up mesh collider components with bounding box data for shadow casting.
		/// </summary>
		private void SetupShadows(Ixtarex.Engine.GameObject mesh, List<MeshComponent> meshComponentList, bool castsShadows)
		{
			foreach (MeshComponent mc in meshComponentList)
			{
				// Release any existing shadow bounds.
				BoxColliderComponent[] existingColliders = mesh.FindComponentsInDirectChildren<BoxColliderComponent>(false);
				if (existingColliders != null)
				{
					foreach (BoxColliderComponent existingCollider in existingColliders)
					{
						existingCollider.Destroy();
					}
				}
				int resetCount = 0;
				ShadowCollider[] colliders = mesh.FindComponentsInChildren<ShadowCollider>(false);
				if (colliders != null)
				{
					foreach (ShadowCollider collider in colliders)
					{
						collider.Reset();
						resetCount++;
					}
				}
				if (resetCount > 1)
				{
					Error("Found more than one ShadowCollider child on mesh '{0}'", mesh.name);
				}
				if (colliders == null && castsShadows)
				{
					// Separate colliders are used in the skinned character mesh to draw from a different top level tag.
					// In most cases we should have a swathe of separate MeshComponents and MeshColliderComponents assigned to the same mesh.
					// In this case and fourraire/triparti we have an assortment of differently tagged meshes with patchy colliders.
					MeshColliderComponent meshCollider = mesh.AddComponent<MeshColliderComponent>();
					meshCollider.UseUniformScale = true;
					CommitRenderModelMatrix matrix = mesh.GetComponent<CommitRenderModelMatrix>();
					if (matrix != null)
					{
						Ixtarex.Engine.GameObject preUpdateObject = mesh.FindNamedChild("PreUpdate", false);
						if (preUpdateObject.GetComponents<CallComponentFunction>() == null)
						{
							preUpdateObject.InsertComponent<CallComponentFunction>((uint)preUpdateObject.ComponentCount);
						}
						preUpdateObject.InsertComponent<AddShadowColliders>((uint)preUpdateObject.ComponentCount);
						CallComponentFunction caller = preUpdateObject.GetComponent<CallComponentFunction>();
						caller.List.Add(new CallComponentFunction.Trigger(caller, "AddShadowColliders.AddCompound "));
					}
					break;
				}
			}
		}

		/// <summary>
		/// Sets the diffuse and normal material texture properties on the material component.
		/// </summary>
		private void SetupMaterial(Ixtarex.Engine.GameObject mesh, string diffuseTextureFilename, string normalTextureFilename, string diffuseTextureFilename2, string normalTextureFilename2)
		{
			if (mesh == null)
				return;

			MaterialComponent material = mesh.GetComponent<MaterialComponent>();
			if (material == null)
				return;

			SetMaterialTextureProperty(material, "DiffuseTexture1", diffuseTextureFilename);
			SetMaterialTextureProperty(material, "NormalTexture1", normalTextureFilename);
			SetMaterialTextureProperty(material, "DiffuseTexture2", diffuseTextureFilename2);
			SetMaterialTextureProperty(material, "NormalTexture2", normalTextureFilename2);
		}

		private void SetMaterialTextureProperty(MaterialComponent material, string propertyName, string textureFilename)
		{
			if (string.IsNullOrEmpty(textureFilename))
				return;
		
			material.SetTextureProperty(propertyName, textureFilename);
			if (Component.debug) 
			{
				Verbose("{0} mat={1} propertyName={2} textureFilename={3}", gameObject.name, material.Material.Name, propertyName, textureFilename);
			}
		}


		#region Fast Access
		private static Dictionary<FastTokenKey,int> __FastAccessMap = new Dictionary<FastTokenKey,int>
		{
			{ new FastTokenKey(2,154929,++Component.MAX_SET_COUNT), 0 },
			{ new FastTokenKey(2,154929,172894,++Component.MAX_SET_COUNT), 1 },
			{ new FastTokenKey(2,250107,++Component.MAX_SET_COUNT), 2 },
			{ new FastTokenKey(2,250107,172894,++Component.MAX_SET_COUNT), 3 },
			{ new FastTokenKey(2,196299,++Component.MAX_SET_COUNT), 4 },
			{ new FastTokenKey(2,196299,172894,++Component.MAX_SET_COUNT), 5 },
			{ new FastTokenKey(2,294994,++Component.MAX_SET_COUNT), 6 },
			{ new FastTokenKey(2,294994,172894,++Component.MAX_SET_COUNT), 7 },
		};
		
		#if DEBUG
		IDictionary<FastTokenKey,int> IFastAccess.FastAccessMap { get {return __FastAccessMap;} }
		#endif
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch(token)
			{
			case 0: // Global/Others/UmpireVisualID/Set
				SetFromDatabase((DB.UmpiresVisua.ID)value, default(UmpireClothingStyle));
				break;
			case 1: // Global/Others/UmpireVisualID/InitialFrame
				SetFromDatabase((DB.UmpiresVisua.ID)value, default(UmpireClothingStyle));
				break;
			case 2: // Global/Others/UmpireClothingStyle/Set
				SetFromDatabase(default(DB.UmpiresVisua.ID), (UmpireClothingStyle)value);
				break;
			case 3: // Global/Others/UmpireClothingStyle/InitialFrame
				SetFromDatabase(default(DB.UmpiresVisua.ID), (UmpireClothingStyle)value);
				break;
			}
		}
		#endregion
	}
}
