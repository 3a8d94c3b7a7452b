using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.Util;
using Newtonsoft.Json.Linq;
using TORBELIX.sim;
using TORBELIX.sim.Interactables;
using Weapon = TORBELIX.sim.Weapon;

namespace Game
{
    /// <summary>
    /// The members of the tracking component that its other parts name: the combat handlers (each
    /// sends the server event of its kind, with the defaults the other handlers use for what the
    /// game does not have), the performance stats and their JSON file, the player movement
    /// sampling, the start of the server tracking, the worker that posts queued server events, and
    /// the conversion of items to tracking names.
    /// </summary>
    public partial class GameTrackingComponent
    {
        /// <summary>The file the performance stats are written to, in the saves.</summary>
        public string PerformanceJsonFile { get; set; } = "perf_stats.json";

        private readonly JArray perfJson = new JArray();
        private CancellationTokenSource workerStop;

        #region Combat handlers

        private int Default => defaultValueForThingsThatDontExistInTheGameYetOrHaventBeenImplemented;

        private void OnWeaponDropped(IRoutedEventNode sender, WeaponDroppedArgs e)
        {
            TrackGsGearDropped((int)e.dropper.DamageOrbLevel, (int)e.dropper.HealthOrbLevel, ServerEventGroup.COMBAT, e.dropper.FedID, Default, Default,
                e.itemID, e.positionX, e.positionY, gameplay.RoundId, Default);
        }

        private void OnWeaponCollected(IRoutedEventNode sender, Weapon.CollectedEventArgs e)
        {
            var player = e.CollectingPlayer;
            TrackGsGearAquired((int)player.DamageOrbLevel, (int)player.HealthOrbLevel, ServerEventGroup.COMBAT, player.FedID, Default, Default,
                ConvertWeaponItemToTrackingID(e.WeaponCollected.WeaponDef), player.WorldPosition.X, player.WorldPosition.Z, gameplay.RoundId, Default);
        }

        private void OnShotFired(IRoutedEventNode sender, WeaponShootEventArgs e)
        {
            var shooter = e.shootingPlayer;
            TrackGsWeaponFired((int)shooter.DamageOrbLevel, (int)shooter.HealthOrbLevel, ServerEventGroup.COMBAT, shooter.FedID, Default, Default,
                WeaponName(e.gearId), shooter.WorldPosition.X, shooter.WorldPosition.Z, gameplay.RoundId, Default);
        }

        /// <summary>A hit sends the damage event; a fatal one sends the kill event after it.</summary>
        private void OnShotHit(IRoutedEventNode sender, WeaponShootEventArgs e)
        {
            var shooter = e.shootingPlayer;
            int openingChest = e.shotPlayer != null && e.shotPlayer.GetIsOpeningChest() ? 1 : 0;
            TrackGsWeaponDamageDealt((int)shooter.DamageOrbLevel, (int)shooter.HealthOrbLevel, ServerEventGroup.COMBAT, shooter.FedID, Default, Default,
                e.damageDone, WeaponName(e.gearId), shooter.WorldPosition.X, shooter.WorldPosition.Z, e.shotPlayer?.FedID, openingChest, gameplay.RoundId, Default);
            if (e.wasFatal)
            {
                TrackGsWeaponKill((int)shooter.DamageOrbLevel, (int)shooter.HealthOrbLevel, ServerEventGroup.COMBAT, shooter.FedID, Default, Default,
                    e.damageDone, WeaponName(e.gearId), shooter.WorldPosition.X, shooter.WorldPosition.Z, e.shotPlayer?.FedID, openingChest, gameplay.RoundId, Default);
            }
        }

        private void OnAbilityDamageDealt(IRoutedEventNode sender, WeaponShootEventArgs e)
        {
            var shooter = e.shootingPlayer;
            int openingChest = e.shotPlayer != null && e.shotPlayer.GetIsOpeningChest() ? 1 : 0;
            TrackGsAbilityDamageDealt((int)shooter.DamageOrbLevel, (int)shooter.HealthOrbLevel, ServerEventGroup.COMBAT, shooter.FedID, Default, Default,
                WeaponName(e.gearId), shooter.WorldPosition.X, shooter.WorldPosition.Z, e.shotPlayer?.FedID, Default.ToString(), openingChest, Default.ToString(), gameplay.RoundId, Default);
            if (e.wasFatal)
            {
                TrackGsAbilityKill((int)shooter.DamageOrbLevel, (int)shooter.HealthOrbLevel, ServerEventGroup.COMBAT, shooter.FedID, Default, Default,
                    e.damageDone, WeaponName(e.gearId), shooter.WorldPosition.X, shooter.WorldPosition.Z, e.shotPlayer?.FedID, Default.ToString(), openingChest, Default.ToString(), gameplay.RoundId, Default);
            }
        }

        private void OnAbilityUsed(IRoutedEventNode sender, Ability.ActivatedEventArgs e)
        {
            var player = e.ActivatingPlayer;
            TrackGsAbilityActivated((int)player.DamageOrbLevel, (int)player.HealthOrbLevel, ServerEventGroup.COMBAT, player.FedID, Default, Default,
                ParseItemName(e.AbilityActivated.ID.ToString()), player.WorldPosition.X, player.WorldPosition.Z, gameplay.RoundId, Default);
        }

        private void OnChestOpened(IRoutedEventNode sender, ChestOpenCombatEventArgs e)
        {
            var player = e.openingPlayer;
            TrackGsChestOpened((int)player.DamageOrbLevel, (int)player.HealthOrbLevel, e.openedChest.GameObject.Name, ServerEventGroup.COMBAT, player.FedID, Default, Default, Default,
                gameplay.RoundId, Default);
        }

        /// <summary>An orb that gives health XP is a health orb, any other a damage orb.</summary>
        private void OnUpgradeOrbFound(IRoutedEventNode sender, OrbCollectedEventArgs e)
        {
            var player = e.CollectingPlayer;
            var orbType = e.OrbCollected.DBOrb != null && e.OrbCollected.DBOrb.m_healthXP > 0 ? ServerOrbType.HEALTH_ORB : ServerOrbType.DAMAGE_ORB;
            TrackGsUpgradeOrbFound((int)player.DamageOrbLevel, (int)player.HealthOrbLevel, ServerEventGroup.COMBAT, player.FedID, Default, Default,
                player.WorldPosition.X, player.WorldPosition.Z, orbType, gameplay.RoundId, Default);
        }

        /// <summary>
        /// Each movement check samples the next alive player (in turn) every movementTrackingCheckRate
        /// seconds and sends where it is.
        /// </summary>
        private void CheckPlayerMovement()
        {
            timeSinceLastMovementCheck += World.DeltaTime.Seconds;
            if (timeSinceLastMovementCheck < movementTrackingCheckRate || gameplay == null)
                return;
            timeSinceLastMovementCheck = 0;
            var alive = gameplay.GetServerPlayers().Where(x => x.IsAlive).ToList();
            if (alive.Count == 0)
                return;
            if (playerMovementCheckIndex < 0 || playerMovementCheckIndex >= alive.Count)
                playerMovementCheckIndex = 0;
            var player = alive[playerMovementCheckIndex++];
            TrackGsMoveInput((int)player.DamageOrbLevel, (int)player.HealthOrbLevel, ServerEventGroup.COMBAT, player.FedID, Default, Default,
                player.WorldPosition.X, player.WorldPosition.Z, gameplay.RoundId, Default);
        }

        #endregion

        #region Tracking names

        private ServerItemName WeaponName(DBGame.Weapon.ID id)
        {
            var weapon = World.GetDatabaseGame()?.Get(id);
            return weapon != null ? ConvertWeaponItemToTrackingID(weapon) : ServerItemName.AGE_RESET;
        }

        /// <summary>The tracking name written like the item's name (case and underscores aside); AGE_RESET when none is.</summary>
        private static ServerItemName ParseItemName(string name)
        {
            string key = (name ?? "").Replace("_", "");
            foreach (ServerItemName value in Enum.GetValues(typeof(ServerItemName)))
            {
                if (string.Equals(value.ToString().Replace("_", ""), key, StringComparison.OrdinalIgnoreCase))
                    return value;
            }
            return ServerItemName.AGE_RESET;
        }

        public static ServerItemName ConvertWeaponItemToTrackingID(DBGame.Weapon weapon)
        {
            return ParseItemName(weapon.m_name.ToString());
        }

        public static ServerItemName ConvertEquipmentItemToTrackingID(DBGame.EquipmentItem item)
        {
            return ParseItemName(item.m_name.ToString());
        }

        public static ServerItemName ConvertConsumableItemToTrackingID(DBGame.Consumable item)
        {
            return ParseItemName(item.m_name.ToString());
        }

        public static ServerItemName ConvertSponsorItemToTrackingID(DBGame.SponsorItem item)
        {
            return ParseItemName(item.m_name);
        }

        #endregion

        #region Performance stats

        /// <summary>
        /// Keeps the latest value of a stat with its minimum, maximum and mean; a rate also adds what
        /// it amounts to over the interval sampled to its total.
        /// </summary>
        private void AddPerfStatToDict(string name, float value, string units = "", bool isRate = false)
        {
            if (!perfStatsDict.TryGetValue(name, out var stats))
                perfStatsDict[name] = stats = new PerformanceStats { units = units };
            stats.recent = value;
            stats.max = Math.Max(stats.max, value);
            stats.min = Math.Min(stats.min, value);
            stats.avg = (stats.avg * stats.valuesAdded + value) / (stats.valuesAdded + 1);
            stats.valuesAdded++;
            if (isRate)
                stats.total = (stats.total ?? 0f) + value * elapsedTimeSinceLastPerformanceSample;
        }

        /// <summary>
        /// Adds the stats, labelled with where the game is, to the performance JSON file (the last
        /// maxJsonObjects entries), when saveJson is set.
        /// </summary>
        private void WritePerfStats(string location = null)
        {
            if (statsAreBeingWritten)
                return;
            statsAreBeingWritten = true;
            try
            {
                lastPerfWriteLocation = location ?? lastPerfWriteLocation;
                var entry = new JObject { ["location"] = lastPerfWriteLocation, ["time"] = DateTime.UtcNow };
                foreach (var stat in perfStatsDict)
                    entry[stat.Key] = new JObject { ["recent"] = stat.Value.recent, ["avg"] = stat.Value.avg, ["min"] = stat.Value.min, ["max"] = stat.Value.max, ["units"] = stat.Value.units, ["total"] = stat.Value.total };
                perfJson.Add(entry);
                while (perfJson.Count > maxJsonObjects)
                    perfJson.RemoveAt(0);
                if (writeToConsole)
                    Console.WriteLine(entry.ToString(Newtonsoft.Json.Formatting.None));
                if (saveJson)
                {
                    using (var stream = SaveStream.OpenWrite(PerformanceJsonFile))
                        stream.Write(perfJson.ToString());
                    pathsWrittenTo.Add(System.IO.Path.Combine(GlfStream.SaveRoot, PerformanceJsonFile));
                }
            }
            finally
            {
                statsAreBeingWritten = false;
            }
        }

        private void OnWritePerfJson(IRoutedEventNode sender, WritePerformanceJsonArgs e)
        {
            WritePerfStats(e.location);
        }

        private void World_LoadingScene(object sender, EventArgs e)
        {
            if (captureTransitions)
                WritePerfStats("Loading Scene");
        }

        private void World_LoadedScenePerfWrite(object sender, EventArgs e)
        {
            if (captureTransitions)
                WritePerfStats("Loaded Scene");
        }

        private void GameTrackingComponent_DataSent(bool reliable)
        {
            // The outgoing bytes are counted where the connection reports them; the synchronization's
            // notice carries no size.
        }

        private void GameTrackingComponent_FileOpened(object sender, FileOpenedEventArgs e)
        {
            // Files written are measured at the next sample; files read count their size now.
            if ((e.Mode & AccessModes.Write) != 0)
                pathsWrittenTo.Add(e.Path);
            else if (File.Exists(e.Path))
                diskRead += new FileInfo(e.Path).Length;
        }

        private void OnProfileSaved(IRoutedEventNode sender, PlayerProfileComponent.ProfileFinishedSavingArgs e)
        {
            WritePerfStats("Profile Saved");
        }

        #endregion

        #region Start and worker

        /// <summary>Runs at every start: a server starts its server tracking, a client its aggregate session.</summary>
        private void AlwaysOnStart()
        {
            if (World.IsServer())
                OnStartServer();
            else
                InitAggregateTrackingSession();
        }

        public override void OnStop()
        {
            base.OnStop();
            if (World.IsServer())
                OnStopServer();
        }

        /// <summary>Posts the queued server events every PostFrequency (or when signalled) until stopped.</summary>
        private void StartWorkerThread()
        {
            if (!asyncPostingEnabled || postToTrackingManagerJob != null)
                return;
            postSignal = new AutoResetEvent(false);
            workerStop = new CancellationTokenSource();
            var stop = workerStop.Token;
            postToTrackingManagerJob = Task.Run(() =>
            {
                while (!stop.IsCancellationRequested)
                {
                    postSignal.WaitOne(TimeSpan.FromSeconds(PostFrequency.TotalSeconds));
                    while (workQueue.TryDequeue(out var work))
                        TrackServerEvent(work.Item1, work.Item2);
                }
            });
        }

        private void EndWorkerThread()
        {
            if (postToTrackingManagerJob == null)
                return;
            workerStop.Cancel();
            postSignal.Set();
            postToTrackingManagerJob.Wait();
            postToTrackingManagerJob = null;
        }

        /// <summary>The game's parameters for an in-app purchase's tracking: none here.</summary>
        private static string GetIapGameParameters()
        {
            return string.Empty;
        }

        #endregion
    }
}
