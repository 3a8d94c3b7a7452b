/*
 * Builds a zipline piece's rail geometry from a monorail model and places that piece in the world.
 * Initialise runs from OnEditorUpdate after ChunkType or CastShadow change, and it keeps or loads
 * the model held in modelRoot. SetupPath then reads that model's A and B path meshes and orders
 * their points. It rotates and moves the object so the midpoint of the two path starts lands on a
 * given point, and converts both paths to world space. CalculateLengthsAndTimes measures the
 * finished paths, so it must come after SetupPath. Changes to invert and to either velocity notify
 * the nearest parent ZiplinePath through OnPathUpdated.
 */
using DBGame;
using Game.Utils;
using Ixtarex.Engine;
using Ixtarex.Templates;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Sim.ZipLines
{
    public class ZiplineModelChunk : Component
    {
        public GameObject modelRoot { get; set; } = null;
		/// <summary>
		/// Only Y is written: it is the XZ heading from the backward path's last point to the
		/// forward path's last point, which SetupPath works out so the next piece can continue from
		/// this end.
		/// </summary>
		public Vector3 rotateNextPieceBy;
        [Browsable(false)]
        public List<Vector3> pointPath { get; set; } = new List<Vector3>();
        [Browsable(false)]
        public List<Vector3> pointPathBackwards { get; set; } = new List<Vector3>();
		private Vector3 originPoint;
		private Vector3 originalRotation;
        private bool _invert = false;

		public bool invert
        {
            get
            {
                return _invert;
            }
            set
            {
                if (value != _invert)
                {
                    // Setting the same value fires nothing, and the notification is raised before
                    // the new value is stored.
                    GameobjectChildComponentFinders.GetComponentInDirectParentHierarchy<ZiplinePath>(GameObject)?.OnPathUpdated?.Invoke();
                }
                _invert = value;
            }

        }
		private MonorailPartType chunkType = default(MonorailPartType);
		[Ixtarex.Util.ChoiceAttribute("Piece_Types")]
		public MonorailPartType ChunkType
        {
            get => chunkType;
            set
            {
                if (chunkType != value)
                {
                    chunkType = value;
                    needsUpdate = true;
                }
            }
        }

        /// <summary>
        /// Shared by every chunk, this is built on the first read of Piece_Types and then reused.
        /// </summary>
        private static Dictionary<string, MonorailPartType> pieceTypeCache = null;
        [Browsable(false)]
		public Dictionary<string, MonorailPartType> Piece_Types => pieceTypeCache ??= Enumerable.Select(World.GetDatabaseGame().m_monorailPaths, x => x).ToDictionary(x => x.m_name.ToString(), y => y.m_name);
        public bool castShadow = true;
        /// <summary>
        /// needsUpdate defers model work to OnEditorUpdate, and initilized keeps the first
        /// Initialise from notifying the parent path.
        /// </summary>
        private bool initilized = false, needsUpdate = false;
        public bool CastShadow
        {
            get => castShadow;
            set
            {
                if(castShadow != value)
                {
                    castShadow = value;
                    needsUpdate = true;
                }
            }
        }
        public bool updateOrbs = false;
        public override void OnEditorUpdate()
        {
            base.OnUpdate();
            if (needsUpdate)
            {
                needsUpdate = false;
                Initialise();
                if (initilized)
                {
                    GameobjectChildComponentFinders.GetComponentInDirectParentHierarchy<ZiplinePath>(this.GameObject)?.OnPathUpdated?.Invoke();
                }
                initilized = true;
            }           
        }

		private float _velocity = 10.0f;
		[Ixtarex.Util.RangeAttribute(0.1f, 60.0f)]
		public float velocity
		{
            get
            {
				return _velocity;
            }
            set
            {
                if (value != _velocity)
                {
                    GameobjectChildComponentFinders.GetComponentInDirectParentHierarchy<ZiplinePath>(GameObject)?.OnPathUpdated?.Invoke();
                }
				_velocity = value;
            }
		}
		public float chunkLength { get; set; } = 0.0f;
		public float chunkTime { get; set; } = 0.0f;

		private float _velocityBackwards = 10.0f;
		[Ixtarex.Util.RangeAttribute(0.1f, 30.0f)]
		public float velocityBackwards
		{
			get
			{
				return _velocityBackwards;
			}
			set
			{
                if (value != _velocityBackwards)
                {
                    GameobjectChildComponentFinders.GetComponentInDirectParentHierarchy<ZiplinePath>(GameObject)?.OnPathUpdated?.Invoke();
                }
				_velocityBackwards = value;
			}
		}
		public float chunkLengthBackwards { get; set; } = 0.0f;
		public float chunkTimeBackwards { get; set; } = 0.0f;

		public void SetupPath(Vector3 placeHere, Vector3 rotation, bool recalculateRotation)
		{
            if(GameobjectChildComponentFinders.GetFirstComponentInChildren<MeshComponent>(GameObject) == null)
            {
                //piece model not found, maybe we are disabled?
                return;
            }
            //should the paths be swapped around, happens if we are inverted
            if (invert)
            {
                pointPathBackwards = GetPointPath("A");
                pointPath = GetPointPath("B");
            }
            else
            {
                pointPath = GetPointPath("A");
                pointPathBackwards = GetPointPath("B");
            }

            //Work out the rotation needed to be upright!
            Vector2 newRotation = new Vector2(pointPath[0].X - pointPathBackwards[0].X, pointPath[0].Z - pointPathBackwards[0].Z);
			float newRotAngle  = GameMath.Atan2(newRotation.X, newRotation.Y).Degrees;                     
			//Store our original "clickers" rotation so we are snapping straight in
			originalRotation.Y = newRotAngle;

            Quaternion applyRotation = Quaternion.FromEulerDeg(GameObject.WorldRotation.ToEulerDeg());

			// Without recalculation the object keeps its current world rotation; with it, the
			// requested rotation minus the model's own start heading is used, so the rail lines up
			// with the requested rotation.
			if (recalculateRotation)
			{
				applyRotation = Quaternion.FromEulerDeg(rotation - originalRotation);
			}
			GameObject.WorldRotation = applyRotation;

			// Midpoint of the two path starts; for example, (1,0,0) and (-1,0,0) give (0,0,0), and
			// rotating it and subtracting it from placeHere puts that midpoint on placeHere.
			originPoint = (pointPath[0] + pointPathBackwards[0]) / 2.0f;
			originPoint = applyRotation * originPoint;

			GameObject.WorldPosition = placeHere - originPoint;
			// Must follow the rotation and position assignments, because each point takes the
			// object's current world rotation and then its position.
			pointPath = MovePointsToWorldScale(pointPath);
			pointPathBackwards = MovePointsToWorldScale(pointPathBackwards);

            //Get the angles done just once, instead of doing it for every y value (speeds up placement of these big models in the level editor).
			Vector2 nextPieceRot = new Vector2(pointPath[pointPath.Count - 1].X - pointPathBackwards[pointPathBackwards.Count - 1].X, pointPath[pointPath.Count - 1].Z - pointPathBackwards[pointPathBackwards.Count - 1].Z);
			rotateNextPieceBy.Y = GameMath.Atan2(nextPieceRot.X, nextPieceRot.Y).Degrees;

			//points in correct order for escaping
			pointPathBackwards.Reverse();

			//we need two orbs per zipline (but can exist onto a second zipline piece as well)
			while (GameObject.GetComponents<ZiplineOrbPlacer>().Count() > 2)
			{
				GameObject.RemoveComponent<ZiplineOrbPlacer>();
			}
			while (GameObject.GetComponents<ZiplineOrbPlacer>().Count() < 2)
			{
				GameObject.AddComponent<ZiplineOrbPlacer>();
			}

			ZiplineOrbPlacer[] orbPlacers = GameObject.GetComponents<ZiplineOrbPlacer>().ToArray();
			updateOrbs = true;

            // Flags the computed paths, lengths and times, together with the object's local
            // position and rotation, as overridden.
            TemplatableExtensions.SetPropertyOverriden(this, nameof(pointPath), true);
            TemplatableExtensions.SetPropertyOverriden(this, nameof(pointPathBackwards), true);
            TemplatableExtensions.SetPropertyOverriden(this, nameof(chunkTime), true);
            TemplatableExtensions.SetPropertyOverriden(this, nameof(chunkTimeBackwards), true);
            TemplatableExtensions.SetPropertyOverriden(this, nameof(chunkLength), true);
            TemplatableExtensions.SetPropertyOverriden(this, nameof(chunkLengthBackwards), true);
            TemplatableExtensions.SetPropertyOverriden(GameObject, nameof(GameObject.LocalPosition), true);
            TemplatableExtensions.SetPropertyOverriden(GameObject, nameof(GameObject.LocalRotation), true);
        }

        /// <summary>
        /// Sums straight segment lengths along each path, then divides each length by the mean of
        /// this chunk's speed and the next chunk's speed in that direction; a path with fewer than
        /// two points gets length 0.
        /// </summary>
        public void CalculateLengthsAndTimes(float nextVelForwards, float nextVelBackwards)
		{
			chunkLength = 0;
			for (int i = 1; i < pointPath.Count; i++)
			{
				chunkLength += Vector3.Distance(pointPath[i - 1], pointPath[i]);
			}
			chunkLengthBackwards = 0;
			for (int i = 1; i < pointPathBackwards.Count; i++)
			{
				chunkLengthBackwards += Vector3.Distance(pointPathBackwards[i - 1], pointPathBackwards[i]);
			}

			// For example, a length of 20 with velocity 10 and nextVelForwards 30 gives an average
			// of 20 and a time of 1.
			chunkTime = chunkLength / ((velocity + nextVelForwards) / 2.0f);
			chunkTimeBackwards = chunkLengthBackwards / ((velocityBackwards + nextVelBackwards) / 2.0f);
		}

		/// <summary>
		/// This function will access the rail model, take its vertex positions and calculate its rail path.
		/// </summary>
		private List<Vector3> GetPointPath(string side)
		{
            //add model
			string motModel = modelRoot.Name + "_Path" + side + ".bdae";
			// modelRoot must already be set by Initialise, since its name picks the path mesh
			// file; the loaded object is transient and is destroyed before returning.
			MeshComponent meshComp = GameObject.AddGameObjectFromFile("Assets/Models/Environment/Props/" + motModel, "Path", null, null, CreateOptions.Transient).GetFirstComponentInChildren<MeshComponent>();
            //remove duplicates
			List<Vector3> vertexPositions = meshComp.GetAllVertexPositions().ToList();
			// Each time a duplicate is found, one copy is removed and i restarts from the new end,
			// so the scan repeats until no two entries are equal.
			for (int i = vertexPositions.Count - 1; i >= 0; --i)
			{
				for (int j = vertexPositions.Count - 1; j >= 0; --j)
				{

					if (vertexPositions[i] == vertexPositions[j] && i != j)
					{
						vertexPositions.RemoveAt(j);
						i = vertexPositions.Count - 1;
						break;
					}
				}    
			}

			//here we half the number of points we are testing against
			//assumes an evenly populated list of points
			int halfOfPoints = vertexPositions.Count / 2;

			// Drops the lower of any two points within 0.01 in X and Z until half remain, keeping
			// the top vertex of each stacked pair. If no such pair exists, this loop stops early.
			while (vertexPositions.Count > halfOfPoints)
			{
				bool removedPoint = false;
				for (int j = 0; j < vertexPositions.Count; j++)
				{
					for (int k = 0; k < vertexPositions.Count; k++)
					{
						Vector2 pointJOnXZ = new Vector2(vertexPositions[j].X, vertexPositions[j].Z);
						Vector2 pointKOnXZ = new Vector2(vertexPositions[k].X, vertexPositions[k].Z);

						if (Vector2.Distance(pointJOnXZ, pointKOnXZ) < 0.01f)
						{
							if (vertexPositions[j].Y < vertexPositions[k].Y)
							{
								vertexPositions.RemoveAt(j);
								removedPoint = true;
								j = vertexPositions.Count;
								k = vertexPositions.Count;
							}

						}

					}
				}
				if (!removedPoint)
				{
					break;
				}
			}

			//sort it so its in order!
			List<Vector3> newList = new List<Vector3>();
			Vector3 startPos = Vector3.Zero;
			// Greedy nearest-neighbour chain: the first point taken is the one nearest the local
			// origin, and each later pick is the remaining point nearest the last one taken, so
			// the path starts at the end closest to (0,0,0).
			while (vertexPositions.Count > 0)
			{
				int placeInPath = 0;
				for (int i = 0; i < vertexPositions.Count; i++)
				{
					if (Vector3.Distance(vertexPositions[i], startPos) < Vector3.Distance(vertexPositions[placeInPath], startPos))
					{
						placeInPath = i;
					}
				}
				startPos = vertexPositions[placeInPath];
				newList.Add(startPos);
				vertexPositions.RemoveAt(placeInPath);
			}

            //invert if needed
            if (invert)
            {
                newList.Reverse();
            }

            //overwrite to new list
            vertexPositions = newList;
		
			//delete object
			meshComp.GameObject.Parent.Destroy();
			return newList;
		}

		/// <summary>
		/// Changes the given list in place and returns that same list.
		/// </summary>
		private List<Vector3> MovePointsToWorldScale(List<Vector3> unmovedPath)
		{
			for (int i = 0; i < unmovedPath.Count; i++)
			{
				unmovedPath[i] = GameObject.WorldRotation * unmovedPath[i];
				unmovedPath[i] += GameObject.WorldPosition;
			}

			return unmovedPath;
		}

		/// <summary>
		/// Does nothing unless chunkType is found in the database.
		/// </summary>
		private void Initialise()
		{
			MonorailPath.ID model = default;
			if (World.GetDatabaseGame().Find(chunkType, out model))
			{
				bool found = false;
				string modelPath = World.GetDatabaseGame().Get(model).m_path;

				// Keeps the first child whose name appears in the model path and destroys every
				// other child that has a MeshComponent; children without one are left alone.
				foreach (GameObject child in GameObject.Children.ToArray())
				{
					var meshComponent = child.AllComponents.OfType<MeshComponent>().FirstOrDefault();
					if (meshComponent != null)
					{
						if (modelPath.Contains(meshComponent.GameObject.Name) && found == false)
						{
							modelRoot = child;
							found = true;
							meshComponent.CastShadow = castShadow;
						}
						else
						{
							child.Destroy();
						}
					}
				}                
				// No matching child was found, so the model is loaded fresh and its first mesh
				// gets the current shadow setting.
				if(found == false)
                {
					this.modelRoot = GameObject.AddGameObjectFromFile(modelPath);
                    var meshComponent = modelRoot.GetFirstComponentInChildren<MeshComponent>();
					if (meshComponent != null)
					{
						meshComponent.CastShadow = castShadow;
					}
				}
			}
		}

	}
}
