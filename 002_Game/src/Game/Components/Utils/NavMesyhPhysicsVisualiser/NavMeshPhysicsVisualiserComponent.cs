/*
 * Draws the navigation mesh's triangles as a debug mesh, coloured by how steep each one is. The
 * Build verb calls BuildPhysicsObject. The first time, that method creates a root game object and
 * a DebugDrawComponent for it. On every call it clears the draw data, refills it from
 * BuildPhysicsMeshVertices and then finalises it. The triangles come from the global
 * NavMeshComponent as a flat vertex array. Each triangle's normal is compared with the up vector
 * to pick red, yellow or green.
 */
using Game.Base;
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.UserInterface.Diagnostics.DebugRender;
using System;
using Ixtarex.Aspects;

namespace Game.Components.Utils.NavMesyhPhysicsVisualiser
{
	[Ixtarex.Engine.Component("Debug/NavMeshPhysicsVisualiser")]
	public class NavMeshPhysicsVisualiserComponent : Ixtarex.Engine.Component, IFastAccess
	{
		[Verb]
		public virtual void Build()
		{
			BuildPhysicsObject();
		}

		GameObject physGameObject;
		DebugDrawComponent physMeshDebugDrawComp;

		Ixtarex.Recast.NavMeshComponent navMeshComp;
		

		public void BuildPhysicsObject()
		{
			// The object and draw component are created once and then reused on later Build calls.
			if (physGameObject == null)
			{
				physGameObject = World.Root.AddGameObject(null, "PhysicsMeshDebug", new Vector3(0, 0, 0));
				// Keeps the debug object out of saved world data.
				physGameObject.CanSave = false;
			}

			if (physGameObject!=null && physMeshDebugDrawComp == null)
			{
				physMeshDebugDrawComp = physGameObject.AddComponent<DebugDrawComponent>();

				physMeshDebugDrawComp?.InitDrawing("Static phys mesh");
			}

			if (physGameObject!=null && physMeshDebugDrawComp!=null)
			{
				// Clearing first stops repeated Build calls from piling duplicate points onto the
				// old ones.
				physMeshDebugDrawComp.ClearData();
				BuildPhysicsMeshVertices();
				physMeshDebugDrawComp.FinaliseData();
			}
		}

		void BuildPhysicsMeshVertices()
		{
			navMeshComp = World.GetGlobalComponent<Ixtarex.Recast.NavMeshComponent>();

			// With no nav mesh, nothing is added, but the caller still finalises the now-empty
			// drawing.
			if (navMeshComp == null)
				return;

			var Tris = navMeshComp.GetAllTriangles();

			Color32 color = new Color32(64, 255, 64, 255);

			// Every three consecutive entries form one triangle; one or two leftover entries at
			// the end are ignored.
			if (Tris != null)
				for (int i = 0; i <= Tris.Length - 3; i+=3)
				{
					Vector3 v1v0 = Tris[i + 1] - Tris[i];
					Vector3 v2v0 = Tris[i + 2] - Tris[i];
					Vector3 normal;

					// Cross product (v1 - v0) x (v2 - v0).
					normal.X = v1v0.Y * v2v0.Z - v1v0.Z * v2v0.Y;
					normal.Y = v1v0.Z * v2v0.X - v1v0.X * v2v0.Z;
					normal.Z = v1v0.X * v2v0.Y - v1v0.Y * v2v0.X;
					normal.Normalize();

					// For unit vectors the dot product is the cosine of the slope. For example, a
					// 30-degree slope gives about 0.866, which falls between the two thresholds
					// and is drawn yellow.
					float normalDotUpVector = Vector3.Up.Dot(normal);

					// more than 45'
					if (normalDotUpVector < 0.707)  // red
					{
						color.R = 255;
						color.G = 0;
						color.B = 0;
					}
					else if (normalDotUpVector < 0.966) // more than 15' // yellow
					{
						color.R = 255;
						color.G = 255;
						color.B = 0;
					}
					else                             // less than 15' // green
					{
						color.R = 0;
						color.G = 255;
						color.B = 0;
					}

					// All three vertices get the triangle's colour. Alpha stays 255 throughout.
					physMeshDebugDrawComp.worldSpacePoints.Add(new DebugDrawComponent.DebugPoint(Tris[i], color));
					physMeshDebugDrawComp.worldSpacePoints.Add(new DebugDrawComponent.DebugPoint(Tris[i+1], color));
					physMeshDebugDrawComp.worldSpacePoints.Add(new DebugDrawComponent.DebugPoint(Tris[i+2], color));
				}
		}
	}
}
