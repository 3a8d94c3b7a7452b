using System.Collections.Generic;
using Ixtarex.Engine;
using TORBELIX;


namespace Game.Components.Sim.ZipLines
{
	[Component("ZipLines/ZipLineNetwork", true)]
    public class ZipLineNetwork : TORBELIX.sim.SpatialObject
	{
		protected List<ZiplinePath> m_ziplinePaths;
		protected List<IZiplineUser> m_charactersOnZipline;

		public List<ZiplinePath> Paths
		{
			get { return m_ziplinePaths; }
			set { m_ziplinePaths = value; }
		}

		public bool IsEnabled { get; set; } = false;
		public bool HasFlyingFox { get; set; } = false;

		/// <summary>
		/// Returns bool telling whether there are characters on the zipline or not.
		/// </summary>
		public bool HasUserOnIt
        {
            get
            {
				// A null list counts as no riders.
				if(m_charactersOnZipline != null && m_charactersOnZipline.Count > 0)
                {
					return true;
                }
				return false;
            }
        }

        public void AddCharacterToZipLine(IZiplineUser characterToAdd)
        {
			if (m_charactersOnZipline == null)
            {
				m_charactersOnZipline = new List<IZiplineUser>();
			}

			// Duplicates are not checked, so adding the same user twice needs two removals.
			m_charactersOnZipline.Add(characterToAdd);
        }

        public void RemoveCharacterFromZipLine(IZiplineUser characterToRemove) 
		{
			if(m_charactersOnZipline == null)
            {
				return;
            }
			// List.Remove takes out only the first match, and an absent user is ignored.
			m_charactersOnZipline.Remove(characterToRemove);
		}

		/// <summary>
		/// Collects the zipline paths on this object.
		/// </summary>
		[Ixtarex.Util.Verb]
		public void GetPointsInChildren()
		{
			// Replaces the list with the ZiplinePath components on this same object, not on its
			// children.
			Paths = new List<ZiplinePath>(this.GameObject.GetComponents<ZiplinePath>());
		}

		/// <summary>
		/// Gets the position along the zipline based on the time on the zipline
		/// </summary>
		public Vector3 GetPositionAlongZipline(float time, ZiplineStartPoint startChunk)
		{
			var path = startChunk.ParentPath;
			var startTime = startChunk.StartTimeOffset;
			var direction = startChunk.TravelDirection;

			//Traverses the path modifying the direction and path accordingly, returning the ziplinePosition
			while (time >= 0.0f)
			{
				// The amount of time that runs past the end of the current path. The loop stays on
				// the same path and direction, so any overflow ends at that path's end point.
				var deltaTime = path.ClipPathTime(time, startTime, direction);

				// At zero or below, the time still falls within this path.
				if (deltaTime <= 0) // chunk hasn't left this chunk yet
				{
					path.GetPositionOnPath(time, startTime, direction, out var position, out _);

					return position;
				}
				else
				{
					time = deltaTime;
				}

				path.GetEndPoint(direction);
			}

			// Reached when the time is below zero, or once overflow has gone past the end.
			return path.GetEndPoint(direction);
		}

		#region RPCS

		public void ClientSideRequestZiplineStart(Ixtarex.Engine.GameObject player, ZipLinePoint ziplinePoint)
		{
		}

		public void ClientSideRequestZiplineEnd(Ixtarex.Engine.GameObject player)
		{ }

		public void ServerSideRequestZiplineStart(Ixtarex.Engine.GameObject player, ZipLinePoint ziplinePoint)
		{ }

		public void ServerSideRequestZiplineEnd()
        {

        }

		#endregion

	}
}
