/*
 * Shared base for model customizers. A static texture cache, keyed by texture name, is shared by
 * every subclass; caching a texture whose name is already present replaces the old entry.
 * DrawSkeleton finds a skeleton child and draws each bone-to-target link as spline points. Every
 * update without a template animating component re-applies override animations named by the
 * owner's StringAttribute, logging an error when the attribute or controller is absent.
 */
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Templates;
using Ixtarex.Util;
using Ixtarex.Logs;
using System.Collections.Generic;

namespace Game.Components.Model
{
	public abstract class ModelCustomizerBase : Component
	{
		private static Dictionary<string, Texture> textureCache =
			new Dictionary<string, Texture>();

		protected GameObject m_skeleton;
		private Component m_templateAnimatingComponent;

		[FastToken]
		public Component TemplateAnimatingComponent { set { m_templateAnimatingComponent = value; } }

		public abstract void GenerateDefaultCharacter();

		public void DrawSkeleton()
		{
			// Tries Human_Skeleton first and falls back to skeleton; if neither exists, nothing is
			// drawn.
			m_skeleton = GetOwner().FindChild("Human_Skeleton");

			if(m_skeleton == null)
			{
				m_skeleton = GetOwner().FindChild("skeleton");
			}

			if(m_skeleton != null)
			{
				DrawSkeletonRecursive(m_skeleton);
			}
		}

		/// <summary>
		/// Depth-first walk. A bone with no Target child or no spline is skipped along with its
		/// whole subtree, because recursion happens only after both points are added.
		/// </summary>
		public void DrawSkeletonRecursive(GameObject _parent)
		{
			for(int l_i = 0; l_i < _parent.GetChildCount(); l_i++)
			{
				GameObject bone = _parent.GetChild(l_i);

				if(bone == null)
				{
					continue;
				}

				GameObject target = bone.FindChild("Target");

				if(target == null)
				{
					continue;
				}

				SplineComponent spline = target.GetComponent<SplineComponent>();

				if(spline == null)
				{
					continue;
				}

				spline.AddPoint(bone.GetPosition());
				spline.AddPoint(target.GetPosition());

				DrawSkeletonRecursive(bone);
			}
		}

		/// <summary>
		/// Runs every frame, so the override animations are applied again, or the errors logged
		/// again, on each update.
		/// </summary>
		public override void OnUpdate()
		{
			if(m_templateAnimatingComponent == null)
			{
				StringAttribute overrideAnimation = GetOwner().GetComponent<StringAttribute>();

				if(overrideAnimation != null)
				{
					AnimationController animController = GetOwner().GetComponent<AnimationController>();

					if(animController != null)
					{
						animController.SetOverrideAnimations(overrideAnimation.GetValue());
					}
					else
					{
						DebugLogger.LogErrorWithSubject("ModelCustomizerBase", "No Animation Controller for " + FullPath + ", " + overrideAnimation.GetValue());
					}
				}
				else
				{
					DebugLogger.LogErrorWithSubject("ModelCustomizerBase", "No String Attribute for " + FullPath);
				}
			}
		}

		protected static void CacheTexture(Texture texture)
		{
			textureCache[texture.Name] = texture;
		}

		protected static void CacheTexture(string texName)
		{
			CacheTexture(ResourcesManager.Instance().GetTexture(texName));
		}

		protected static void ClearCache()
		{
			textureCache.Clear();
		}
	}
}
