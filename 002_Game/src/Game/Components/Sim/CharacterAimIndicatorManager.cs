/*
 * At creation it loads one game object per distinct non-empty m_aimVFX path in the database's
 * ability visuals. Objects that carry an AimIndicator are kept, keyed by that path, and hidden;
 * the rest are destroyed. Characters then call ActivateIndicator with a path to hide the current
 * indicator and show the new one. HideAllIndicators hides only the active indicator and clears its
 * stored name. OnDestroy destroys the game object of every loaded indicator.
 */
using DBGame;
using Game.Components.Sim.Projectiles;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game.Components.Sim
{

    //------------------------------------------------------------------------------
    //This class manages the different Components used as aim indicators in the game. 
    //It's used by the characters to activate the corect aim indicator depending on ability
    public class CharacterAimIndicatorManager : Component
    {
        public AimIndicator m_activeAimIndicator;
        protected string m_activeAimIndicatorName = null;
        /// <summary>
        /// Maps each aim VFX path to the single indicator loaded for it, so abilities that share a
        /// path share one indicator.
        /// </summary>
        Dictionary<string, AimIndicator> m_aimIndicators = new Dictionary<string, AimIndicator>();


        /// <summary>
        /// Returns the world's global instance of this component; it hides the base GetInstance
        /// through new.
        /// </summary>
        public static new CharacterAimIndicatorManager GetInstance(World world)
        {
            return world.GetGlobalComponent<CharacterAimIndicatorManager>();
        }

        public void HideAllIndicators()
        {
            m_activeAimIndicator?.SetHidden();
            // Clearing the name without clearing the indicator means a later ActivateIndicator
            // with the same name passes the name check and shows the indicator again.
            m_activeAimIndicatorName = null;
        }
        public AimIndicator GetAimIndicator(string aimIndicatorName)
        {
            // Returns null for a path that has no loaded indicator.
            if (m_aimIndicators.TryGetValue(aimIndicatorName, out var indicator))
            {
                return indicator;
            }
            return null;
        }

        /// <summary>
        /// Example: with "A" active, calling with "A" does nothing, while calling with "B" hides A
        /// and then shows B if B was loaded.
        /// </summary>
        public void ActivateIndicator(string aimIndicatorName)
        {
            if (m_activeAimIndicatorName != aimIndicatorName)
            {
                m_activeAimIndicator?.SetHidden();
                m_activeAimIndicator = null;
                m_activeAimIndicatorName = null;
                // On an unknown name the old indicator stays hidden, no indicator is active, and
                // no name is stored.
                m_activeAimIndicator = GetAimIndicator(aimIndicatorName);
                if (m_activeAimIndicator != null)
                {
                    m_activeAimIndicatorName = aimIndicatorName;
                    m_activeAimIndicator.SetActive();
                }
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            var database = World.GetDatabaseGame();
            for (int i = 0; i < database.m_abilityVisuals.Count; i++)
            {
                // Ability visuals without an aim VFX path get no indicator.
                if (database.m_abilityVisuals[i].m_aimVFX != string.Empty)
                {
                    // The key check loads each path only once, even when several abilities list
                    // it.
                    if (!m_aimIndicators.ContainsKey(database.m_abilityVisuals[i].m_aimVFX))
                    {
                        //Hide non active indicators
                        var go = GameObject.AddGameObjectFromFile(database.m_abilityVisuals[i].m_aimVFX);
                        go.CanSave = false;
                        go.Locked = true;
                        var aimIndicator = go.GetComponent<AimIndicator>();
                        // A file without an AimIndicator is destroyed at once, so no object is
                        // left in the scene that the manager cannot show or hide.
                        if (aimIndicator != null)
                        {
                            m_aimIndicators.Add(database.m_abilityVisuals[i].m_aimVFX, aimIndicator);
                            aimIndicator.SetHidden();
                        }
                        else
                        {
                            go.Destroy();
                        }
                    }
                }
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Destroys each indicator's game object and then empties the map, so later lookups
            // find nothing.
            foreach (var ai in m_aimIndicators)
            {
                ai.Value.GameObject.Destroy();
            }
            m_aimIndicators.Clear();
        }
    }
}
