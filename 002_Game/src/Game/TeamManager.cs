/*
 * Keeps the player teams under one scene object named "Player_Teams", created on first
 * registration and parented to the world's persistent root. Teams are indexed by Name, and
 * ClearTeams destroys the root and empties the index together.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Client;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Game
{
    public class TeamManager : Component
    {
        #region Variables
        protected GameObject m_teamsRoot = null;
        protected Dictionary<string, ClientTeam> m_playerTeams = new Dictionary<string, ClientTeam>();
        #endregion

        #region Private Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCreate()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Dictionary.Add throws if a team with the same Name is already registered. The team is
        /// created on the root before the index is updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterPlayerTeam(ClientTeam playerTeam)
        {
            if (m_teamsRoot == null)
            {
                m_teamsRoot = new GameObject("Player_Teams");
                m_teamsRoot.transform.SetParent(gameWorld.PersistentRoot.transform);
            }
            playerTeam.CreateOn(m_teamsRoot);
            m_playerTeams.Add(playerTeam.Name, playerTeam);
            Aspect_SetDirty(Dirty_PlayerTeams);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearTeams()
        {
            // Runs only when the root exists, so a second call changes nothing.
            if (m_teamsRoot != null)
            {
                m_teamsRoot.DestroyAllComponents();
                UnityEngine.GameObject.Destroy(m_teamsRoot);
                m_teamsRoot = null;
                m_playerTeams.Clear();
                Aspect_SetDirty(Dirty_PlayerTeams);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Builds a new list on each read and skips null entries.
        /// </summary>
        public System.Collections.Generic.List<ClientTeam> PlayerTeams { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_playerTeams.Values.Where((ClientTeam obj) => obj != null).ToList(); } }
        #endregion
    }
}
