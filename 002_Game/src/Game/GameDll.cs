/*
 * Supplies small shared helpers: extension methods that start a remote call and report which side
 * of it the current code is on, attribute presets for reliable sync and remote-call permissions,
 * and a character texture atlas builder. MakeAtlas walks each listed object's tree and gives every
 * textured character material a copy that draws its diffuse texture into one region of a shared
 * square render target. It points the original material at that target and remaps the meshes'
 * Position1 coordinates into the same region. RenderAtlas then draws one quad per copy with an
 * orthographic camera on a temporary object, and destroys that object before MakeAtlas disposes
 * the target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Templates;

namespace Game
{
	public class GameDll
	{
		public GameDll()
		{			
		}
	}

	#region ComponentExtentions
	public static class RemoteCallContextExtentions
	{
		/// <summary>
		/// Returns CheckAndInvoke's result unchanged and forwards the arguments to it.
		/// </summary>
		public static bool InvokeAndIsCaller(this RemoteCallContext context, params object[] args)
		{
			return context.CheckAndInvoke(args);
		}

		/// <summary>
		/// Returns the negation of CheckAndInvoke, so a caller puts the receiving-side body inside
		/// the if, as SendLogMessageToClient and ToggleLogTunnel do.
		/// </summary>
		public static bool InvokeAndIsRemoteEnd(this RemoteCallContext context, params object[] args)
		{
			return !context.CheckAndInvoke(args);
		}
		
	}
	public static class ComponentExtentions
	{
		/// <summary>
		/// The caller-info parameters are filled in by the compiler; name and member both use
		/// CallerMemberName, so they always hold the same value. CheckAndInvoke is called with no
		/// arguments here.
		/// </summary>
		public static bool RemoteCallAndIsCaller(this Component component, [System.Runtime.CompilerServices.CallerMemberName] string name = "", [System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerMemberName] string member = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = default(int))
		{
			return component.RemoteCall(true, name, file, member, line).CheckAndInvoke();
		}
		
		/// <summary>
		/// Same call as RemoteCallAndIsCaller, with the result negated.
		/// </summary>
		public static bool RemoteCallAndIsRemoteEnd(this Component component, [System.Runtime.CompilerServices.CallerMemberName] string name = "", [System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerMemberName] string member = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = default(int))
		{
			return component.RemoteCall(true, name, file, member, line).CheckAndInvoke() == false;
		}
	}
	#endregion

	#region CommonAttributes
        
	/// <summary>
	/// This is an attribute that specifies that values that have been changed are going to be sent to remote players.
	/// </summary>
	public class NotifySyncReliableAttribute : SyncReliableAttribute
	{
		/// <summary>
		/// Unlike the plain SyncReliable used on TunnelServerLoggingToClient, this passes
		/// DirtyAttributeMode.DontClear.
		/// </summary>
		public NotifySyncReliableAttribute() : base(false, -1, DirtyAttributeMode.DontClear) { }
	}
	public class RemoteClientServerAttribute : RemoteAttribute
	{
		/// <summary>
		/// ClientRequestAttribute passes exactly the same arguments, so the two differ only in
		/// name.
		/// </summary>
		public RemoteClientServerAttribute() : base(Permission.Self | Permission.Client, Permission.Server, true) { }
	}
	public class RemoteServerClientAttribute : RemoteAttribute
	{
		/// <summary>
		/// This mirrors RemoteClientServer with the Client and Server roles swapped;
		/// ServerResponseAttribute passes identical arguments.
		/// </summary>
		public RemoteServerClientAttribute() : base(Permission.Self | Permission.Server, Permission.Client, true) { }
	}
	public class ClientRequestAttribute : RemoteAttribute
	{
		public ClientRequestAttribute() : base(Permission.Self | Permission.Client, Permission.Server, true) { }
	}
	public class ServerResponseAttribute : RemoteAttribute
	{
		public ServerResponseAttribute() : base(Permission.Self | Permission.Server, Permission.Client, true) { }
	}
	#endregion

	#region CharacterAtlas
	public static class CharacterAtlas
	{
		/// <summary>
		/// Pairs an object root with the body part type that picks its atlas region; entries whose
		/// obj is null are skipped.
		/// </summary>
		public struct ObjectPart
		{
			public GameObject obj;
			public DBGame.BodyPartTypes part;
		}

		/// <summary>
		/// Does nothing for an empty list; atlasSize is used for both the width and the height of
		/// the target.
		/// </summary>
		public static void MakeAtlas(List<ObjectPart> objPartList, int atlasSize)
		{
			if (objPartList.Count > 0)
			{
				// Ends up holding the last non-null object, and only that object's World is used
				// to render the atlas.
				GameObject gameObject = null;

				// The target is disposed at the end whether or not anything was rendered into it.
				var target = new RenderTarget(atlasSize, atlasSize, PixelFormat.Rgba, DepthFormat.Depth24S8);

				List<MaterialAtlasUV> materialUVList = new List<MaterialAtlasUV> ();

				foreach ( var objPart in objPartList)
				{
					if (objPart.obj == null)
						continue;
					gameObject = objPart.obj;

					// X and Y scale a coordinate and Z and W offset it. Upper maps [0,1] to
					// [0,0.5] on both axes, Lower maps it to [0,0.5] by [0.5,1], and Fullbody maps
					// it to [0.5,1] by [0,1]. Any other part type keeps all zeros, which collapses
					// every coordinate to (0,0) and gives a zero-area quad.
					Vector4 uv = new Vector4(0,0,0,0);
					switch ( objPart.part )
					{
					case DBGame.BodyPartTypes.Upper :
						uv = new Vector4 (0.5f, 0.5f, 0.0f, 0.0f);
						break;
					case DBGame.BodyPartTypes.Lower :
						uv = new Vector4 (0.5f, 0.5f, 0.0f, 0.5f);
						break;
					case DBGame.BodyPartTypes.Fullbody :
						uv = new Vector4 (0.5f, 1.0f, 0.5f, 0.0f);
						break;
					}

					foreach (MaterialComponent mat in GetComponentsInTree<MaterialComponent>(objPart.obj))
					{
						// Only materials whose file name ends with this string are atlased; all
						// other materials are left untouched.
						if (mat.FileName.EndsWith ("TORBELIX_Character.bdae"))
						{
							Texture texture = null;
							var diffuseParameter = mat.Material.GetParameter("Diffuse");
							// If the Diffuse parameter is invalid or has no texture, the material
							// is left as it is and nothing is added for it.
							if(diffuseParameter.IsValid)
							{
								texture = diffuseParameter.GetTexture();
							}

							if (texture != null)
							{
								// Each textured TORBELIX_Character material gets its own
								// Atlas-technique material, which draws its texture into the atlas
								// without culling, blending or depth.
								Material materialClone = Material.FromFile("Shaders/TORBELIX_Character.bdae", "Atlas");
								materialClone.Name = "AtlasGen";
								// This now refers to the clone's parameter. If the clone has no
								// valid Diffuse, continue moves on before the original material is
								// changed.
								diffuseParameter = materialClone.GetParameter("Diffuse");
								if(diffuseParameter.IsValid)
								{
									diffuseParameter.SetValueTexture(texture.Handle);
								}
								else
									continue;
								materialClone.CullMode = CullMode.None;
								materialClone.BlendMode = BlendMode.Opaque;
								materialClone.DepthWriteEnabled = false;
								materialClone.DepthTestEnabled = false;

								// Uses the current part's region, so all textured materials under
								// one object share that region and their quads overlap.
								MaterialAtlasUV _matUV;
								_matUV.mat = materialClone;
								_matUV.coordScaleOffset = uv;
								materialUVList.Add(_matUV);

								// The original material switches to the Merged technique, and its
								// Diffuse property now names the atlas colour texture.
								mat.Technique = "Merged";
								mat.SetPropertyValue("Diffuse", target.ColorTexture.Name);//get the current name
								mat.Name = "_CharacterAtlasMaterial";
							}
						}
					}

					// This runs for every mesh in the tree, even when none of its materials were
					// atlased.
					foreach (MeshComponent mesh in GetComponentsInTree<MeshComponent>(objPart.obj))
					{
						mesh.UnsharedVertexAttribute(VertexAttributes.Position1);
						Vector2[] coords = mesh.GetAllVertexData<Vector2>(VertexAttributes.Position1);
						// The remap is applied in place, so remapping the same mesh twice scales
						// it twice. With Upper, for example, 1.0 becomes 0.5 and then 0.25.
						for (int i = 0; i < coords.Length; i++)
						{
							// For example, with Lower a coordinate of (0.8, 0.8) becomes
							// (0.8*0.5+0, 0.8*0.5+0.5) = (0.4, 0.9).
							coords[i].X = coords[i].X * uv.X + uv.Z;
							coords[i].Y = coords[i].Y * uv.Y + uv.W;
						}
						mesh.SetAllVertexData<Vector2>(VertexAttributes.Position1, coords);
					}
				}

				// Rendering is skipped when no textured character material was found.
				if (gameObject != null && materialUVList.Count > 0) {
					RenderAtlas (target, materialUVList, gameObject.World);
				}
				target.Dispose ();
			}
		}

		private struct MaterialAtlasUV
		{
			public Material mat;
			public Vector4 coordScaleOffset;
		}

		/// <summary>
		/// Converts each region from the [0,1] range to [-1,1] with v*2-1. Fullbody, for example,
		/// gives minX 0, maxX 1, minY -1 and maxY 1. Texcoords run from 0 to 1, so the whole source
		/// texture is stretched over the region.
		/// </summary>
		private static void RenderAtlas(RenderTarget target, List<MaterialAtlasUV> materialUVList, World world)
		{
			if (materialUVList.Count <= 0)
				return;
			// Two triangles, 0-1-2 and 0-2-3, cover the four corners in the order they are listed
			// below.
			int[] quadIndices = new int[6]{ 0, 1, 2, 0, 2, 3};
			// This temporary object holds every quad and the camera, and it is destroyed once the
			// render is done.
			GameObject go = world.Root.AddGameObject(null, "_CharacterAtlasQuads");

			foreach (var matUV in materialUVList) {
				float minX = matUV.coordScaleOffset.Z * 2 - 1;
				float maxX = (matUV.coordScaleOffset.X + matUV.coordScaleOffset.Z) * 2 - 1;
				float minY = matUV.coordScaleOffset.W * 2 - 1;
				float maxY = (matUV.coordScaleOffset.Y + matUV.coordScaleOffset.W) * 2 - 1;
				AtlaseVertex[] quadVertices = new AtlaseVertex[4] {
					new AtlaseVertex{ Position = new Vector3(minX,minY,0.5f), Texcoord = new Vector2 (0, 0) },
					new AtlaseVertex{ Position = new Vector3(minX,maxY,0.5f), Texcoord = new Vector2 (0, 1) },
					new AtlaseVertex{ Position = new Vector3(maxX,maxY,0.5f), Texcoord = new Vector2 (1, 1) },
					new AtlaseVertex{ Position = new Vector3(maxX,minY,0.5f), Texcoord = new Vector2 (1, 0) },
				};

				// Each material gets its own MeshComponent on the same temporary object.
				MeshComponent mesh = go.AddComponent<MeshComponent> ();
				MeshPart<AtlaseVertex> meshPart = mesh.AddPart<AtlaseVertex> (PrimitiveType.TriangleList, quadVertices.Length, quadIndices.Length);
				meshPart.Material = matUV.mat;
				meshPart.SetIndices (quadIndices);
				meshPart.SetVertices (quadVertices);
				// Two triangles, matching the six indices.
				meshPart.PrimitiveCount = 2;
			}

			// An aspect ratio of 1 matches the square target, and the near and far planes of -10
			// and 10 enclose the quads at z 0.5.
			CameraComponent cam = go.AddComponent<CameraComponent> ();
			cam.AspectRatio = 1.0f;
			cam.IsOrthogonal = true;
			cam.Near = -10;
			cam.Far = 10;
			cam.Magnification = 100;

			go.World.Render (target, cam, RenderFilter.NoFilter, go);
			go.Destroy ();
		}

		/// <summary>
		/// This is a lazy iterator; components are yielded in the order GetAllChildren and
		/// GetComponents return them.
		/// </summary>
		private static IEnumerable<T> GetComponentsInTree<T>(GameObject parentObject) where T : Component
		{
			foreach (GameObject obj in parentObject.GetAllChildren())
			{
				foreach (T comp in obj.GetComponents<T>() )
					yield return comp;
			}
		}

		/// <summary>
		/// The vertex layout for the atlas quads: a position and one texture coordinate set.
		/// </summary>
		public struct AtlaseVertex
		{		
			[VertexPosition()]
			public Vector3 Position;

			[VertexTexture(0)]
			public Vector2 Texcoord;
		}
	}
	#endregion
}
