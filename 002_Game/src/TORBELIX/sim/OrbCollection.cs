/*
 * Accumulates health, damage and agility XP totals and turns them into game database results: a
 * greedy list of droppable orbs whose XP fits within the totals, the level reached in each stat,
 * and a footprint chosen from the combined health and damage levels. Sorted orb and footprint ID
 * arrays, plus a reusable result list, live in a nested cache that every instance shares through a
 * weak reference. That cache is built from the database passed to whichever constructor finds no
 * live cache. Add and Reset change the totals, and every other member recomputes from them on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBGame;
using Ixtarex.Engine;
using TORBELIX.sim;
using Game.Utils;

namespace TORBELIX.sim
{
    /// <summary>
    /// Exists to centralize Orb-related accounting logic into one place
    /// </summary>
    public class OrbCollection
    {
        /// <summary>
        /// Shared by all OrbCollection instances, so the list that BuildOrbList returns is refilled
        /// by the next call from any instance.
        /// </summary>
        private OrbStorageCache localCache;
        private Database db;

        public OrbCollection(Database db)
        {
            // An existing live cache is reused whatever database is passed here, and only this.db
            // serves the per-call lookups.
            localCache = OrbStorageCache.GetInstance(db);
            this.db = db;
        }

        public void Add(uint healthXP, uint damageXP, uint agilityXP)
        {
            HealthOrbTotal += healthXP;
            DamageOrbTotal += damageXP;
            AgilityOrbTotal += agilityXP;
        }

        public List<DBGame.Orb.ID> BuildOrbList(uint maxSize)
        {
            // Returns the shared cached list rather than a new one, so a caller keeping an earlier
            // result sees it cleared and refilled.
            List<DBGame.Orb.ID> orbList = localCache.orbListCache;

            orbList.Clear();

            // Calculate how many orbs fit within the totals
            uint healthRemaining = HealthOrbTotal;
            uint damageRemaining = DamageOrbTotal;
            uint agilityRemaining = AgilityOrbTotal;

            // Greedy fill: orbs are visited from the largest total XP down, and each is taken as
            // many times as it fits all three remaining budgets before moving on. For example,
            // with a health total of 10 and orbs of 6 and 3 health XP, the list gets the 6 once (4
            // left), then the 3 once (1 left).
            foreach (DBGame.Orb.ID orbID in localCache.droppableOrbIDsByTotalXPDescending)
            {
                while (true)
                {
                    DBGame.Orb orb = db.Get(orbID);
                    // Checking before subtracting keeps the uint remainders from wrapping below
                    // zero.
                    if (healthRemaining < orb.m_healthXP || damageRemaining < orb.m_damageXP || agilityRemaining < orb.m_agilityXP)
                    { 
                        break;
                    }
                    
                    orbList.Add(orbID);

                    healthRemaining -= orb.m_healthXP;
                    damageRemaining -= orb.m_damageXP;
                    agilityRemaining -= orb.m_agilityXP;
                }
            }

            // Trims from the end, so the smallest-XP orbs are dropped first. A maxSize of 0
            // returns an empty list.
            while (orbList.Count > maxSize)
            {
                orbList.RemoveAt(orbList.Count - 1);
            }

            return orbList;
        }

        public uint HealthOrbTotal { get; private set; }
        public uint DamageOrbTotal { get; private set; }
        public uint AgilityOrbTotal { get; private set; }
        /// <summary>
        /// When the level comes from the scan below, its m_minTotalXP is at most the total, so the
        /// difference cannot wrap.
        /// </summary>
        public uint HealthOrbTotalAboveLevel(Database db) => HealthOrbTotal - db.Get(HealthOrbLevel).m_minTotalXP;
        public uint DamageOrbTotalAboveLevel(Database db) => DamageOrbTotal - db.Get(DamageOrbLevel).m_minTotalXP;
        public uint AgilityOrbTotalAboveLevel(Database db) => AgilityOrbTotal - db.Get(AgilityOrbLevel).m_minTotalXP;

        public OrbHealthLevel.ID HealthOrbLevel
        {
            get
            {
                OrbHealthLevel.ID result = new OrbHealthLevel.ID(); // Default to lowest level orb

                // Keeps the last index whose minimum the total reaches, so the highest index wins
                // rather than the highest threshold. With minimums 0, 100 and 250 at indices 1 to
                // 3 and a total of 120, the result is index 2. If no level qualifies or ToID
                // fails, the default ID is kept.
                for (uint i = 1; i < db.m_orbHealthLevels.Count; i++) // Ignore index 0
                {
                    OrbHealthLevel.ID id = default(OrbHealthLevel.ID);
                    if (db.ToID(i, ref id))
                    {
                        if (HealthOrbTotal >= db.Get(id).m_minTotalXP)
                        {
                            result = id;
                        }
                    }
                }

                return result;
            }
        }

        public OrbDamageLevel.ID DamageOrbLevel
        {
            get
            {
                OrbDamageLevel.ID result = new OrbDamageLevel.ID(); // Default to lowest level orb

                // Same scan as HealthOrbLevel, applied to the damage level table and
                // DamageOrbTotal.
                for (uint i = 1; i < db.m_orbDamageLevels.Count; i++) // Ignore index 0
                {
                    OrbDamageLevel.ID id = default(OrbDamageLevel.ID);
                    if (db.ToID(i, ref id))
                    {
                        if (DamageOrbTotal >= db.Get(id).m_minTotalXP)
                        {
                            result = id;
                        }
                    }
                }

                return result;
            }
        }

        public OrbAgilityLevel.ID AgilityOrbLevel
        {
            get
            {
                OrbAgilityLevel.ID result = new OrbAgilityLevel.ID(); // Default to lowest level orb

                // Same scan as HealthOrbLevel, applied to the agility level table and
                // AgilityOrbTotal.
                for (uint i = 1; i < db.m_orbAgilityLevels.Count; i++) // Ignore index 0
                {
                    OrbAgilityLevel.ID id = default(OrbAgilityLevel.ID);
                    if (db.ToID(i, ref id))
                    {
                        if (AgilityOrbTotal >= db.Get(id).m_minTotalXP)
                        {
                            result = id;
                        }
                    }
                }

                return result;
            }
        }

        public DBGame.OrbFootprint.ID FootprintLevel
        {
            get
            {
                // Only the health and damage levels count, so agility never affects the footprint.
                uint totalLevel = db.Get(HealthOrbLevel).m_level + db.Get(DamageOrbLevel).m_level;

                // Footprints are sorted by descending threshold, so the first one reached is the
                // largest threshold the combined level meets.
                foreach (DBGame.OrbFootprint.ID id in localCache.footprintsByCombinedLevelDescending)
                {
                    if (totalLevel >= db.Get(id).m_minCombinedLevel)
                    {
                        return id;
                    }
                }

                // If no threshold is met, this falls back to the lowest-threshold footprint. Last
                // throws if there are no footprints at all.
                return localCache.footprintsByCombinedLevelDescending.Last();
            }
        }

        public void Reset()
        {
            HealthOrbTotal = 0;
            DamageOrbTotal = 0;
            AgilityOrbTotal = 0;
        }

        private class OrbStorageCache
        {
            /// <summary>
            /// The weak reference lets the cache be collected once nothing holds it, and the next
            /// call then rebuilds it from the database it is given.
            /// </summary>
            public static OrbStorageCache GetInstance(Database db)
            {
                // Important that we are lazy-loading this...
                if (instance != null && instance.TryGetTarget(out OrbStorageCache result))
                {
                    return result;
                }

                result = new OrbStorageCache(db);
                instance = new System.WeakReference<OrbStorageCache>(result);
                return result;
            }

            private OrbStorageCache(Database db)
            {
                // The index from Select is the orb's position in m_orbs, cast to its ID before
                // filtering. OrderByDescending is stable, so orbs with equal XP sums keep their
                // database order.
                droppableOrbIDsByTotalXPDescending = db.m_orbs
                    .Select((x, i) => Pair.Create(x, (DBGame.Orb.ID)i))
                    .Where(x => x.first.m_droppable)
                    .OrderByDescending(x => x.first.m_healthXP + x.first.m_damageXP + x.first.m_agilityXP)
                    .Select(x => x.second)
                    .ToArray();

                // Footprints are not filtered, so every entry appears, highest m_minCombinedLevel
                // first.
                footprintsByCombinedLevelDescending = db.m_orbFootprints
                    .Select((x, i) => Pair.Create(x, (DBGame.OrbFootprint.ID)i))
                    .OrderByDescending(x => x.first.m_minCombinedLevel)
                    .Select(x => x.second)
                    .ToArray();

                orbListCache = new List<DBGame.Orb.ID>();
            }

            public DBGame.Orb.ID[] droppableOrbIDsByTotalXPDescending;
            public DBGame.OrbFootprint.ID[] footprintsByCombinedLevelDescending;
            public List<DBGame.Orb.ID> orbListCache;
            private static WeakReference<OrbStorageCache> instance;
        }
    }
}
