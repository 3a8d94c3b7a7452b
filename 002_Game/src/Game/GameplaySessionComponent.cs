using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Util;
using TORBELIX.sim;

namespace Game
{
    /// <summary>
    /// The match of the World level. The server moves it through its phases (joining, choosing
    /// spawn, started, ended, results) and the phase reaches the clients as a synced value; each
    /// side raises the session events when the phase changes. The players and their records are
    /// kept by the PlayerManagerComponent beside it.
    /// </summary>
    [Component("Game Specific/Gameplay/Gameplay Session", false)]
    public class GameplaySessionComponent : Component
    {
        public enum GameSessionPhase
        {
            Uninitialized,
            Joining,
            ChoosingSpawn,
            Started,
            Ended,
            Results,
        }

        GameSessionPhase gamePhase = GameSessionPhase.Uninitialized;
        string roundId;
        IControllable focus;

        /// <summary>Index of the hazard ring's end location, chosen by the hazard area when the game starts.</summary>
        public int hazardRingEndIndex;

        /// <summary>Seconds of the joining phase before players choose where to spawn.</summary>
        public float JoiningSeconds { get; set; } = 5f;

        /// <summary>Seconds players have to choose where to spawn.</summary>
        public float SpawnSeconds { get; set; } = 30f;

        /// <summary>Seconds the end of the match shows before the results.</summary>
        public float EndedSeconds { get; set; } = 3f;

        public float MinimapZoom { get; set; } = 1f;

        /// <summary>Seconds spent in the current phase.</summary>
        public float PhaseTimer { get; private set; }

        /// <summary>Seconds played since the game started.</summary>
        public float GameSeconds { get; private set; }

        public event Action<GameSessionPhase, GameSessionPhase> OnPhaseChanged;
        public event Action OnSessionStarted;
        public event Action OnSessionCompletedStartSequence;
        public event Action OnSessionFinished;
        public event Action OnClientGameplayStarted;
        public event Action<IControllable, IControllable> OnClientFocusChanged;

        [SyncReliable]
        public GameSessionPhase GamePhase
        {
            get { return gamePhase; }
            set
            {
                var previous = gamePhase;
                if (NotifySet(ref gamePhase, value))
                {
                    PhaseTimer = 0f;
                    PhaseChanged(previous, value);
                }
            }
        }

        [SyncReliable]
        public string RoundId { get { return roundId; } set { NotifySet(ref roundId, value); } }

        PlayerManagerComponent PlayerManager
        {
            get { return GameObject.GetComponent<PlayerManagerComponent>() ?? World.GetGlobalComponent<PlayerManagerComponent>(); }
        }

        public Dictionary<string, PlayerRecordComponent> PlayerRecords
        {
            get { return PlayerManager.PlayerRecords; }
        }

        public Dictionary<short, Player> PlayerLookup
        {
            get { return PlayerManager.PlayerLookup; }
        }

        /// <summary>The record of this client's player; null on a server without a local player.</summary>
        public PlayerRecordComponent LocalPlayerRecord
        {
            get
            {
                string id = World.GetClient()?.Session()?.Credential.FormattedCredential;
                return id != null && PlayerRecords.TryGetValue(id, out var record) ? record : null;
            }
        }

        /// <summary>What this client controls: its player, or its ghost once it spectates.</summary>
        public IControllable LocalPlayer
        {
            get { return LocalPlayerRecord?.Player ?? PlayerManager.LocalPlayer; }
        }

        /// <summary>The player the client follows: the spectated one while spectating, else its own.</summary>
        IControllable Focus
        {
            get
            {
                var local = LocalPlayerRecord;
                if (local != null && local.IsCurrentSpectator && local.SpectatingID != null
                    && PlayerRecords.TryGetValue(local.SpectatingID, out var spectated) && spectated.Player != null)
                {
                    return spectated.Player;
                }
                return LocalPlayer;
            }
        }

        public IEnumerable<Player> GetServerPlayers()
        {
            return PlayerRecords.Values.Select(x => x.Player).OfType<Player>();
        }

        /// <summary>The records of the best ranked players (rank 1 first), at most count of them.</summary>
        public PlayerRecordComponent[] GetPlayerRanks(int count)
        {
            return PlayerRecords.Values.Where(x => x.Rank > 0).OrderBy(x => x.Rank).Take(count).ToArray();
        }

        /// <summary>True once one player or none is left alive in a started game.</summary>
        public bool HasMatchEnded()
        {
            if (GamePhase >= GameSessionPhase.Ended)
                return true;
            return GamePhase == GameSessionPhase.Started && GetServerPlayers().Count(x => x.IsAlive) <= 1;
        }

        /// <summary>Seconds left to choose a spawn; false outside the choosing phases.</summary>
        public bool GetRemainingSpawnSeconds(out int remainingSeconds)
        {
            remainingSeconds = 0;
            if (GamePhase == GameSessionPhase.Joining)
            {
                remainingSeconds = (int)Math.Ceiling(JoiningSeconds - PhaseTimer + SpawnSeconds);
                return true;
            }
            if (GamePhase == GameSessionPhase.ChoosingSpawn)
            {
                remainingSeconds = (int)Math.Ceiling(Math.Max(0f, SpawnSeconds - PhaseTimer));
                return true;
            }
            return false;
        }

        /// <summary>The start area's whole bounds on the ground (x, z).</summary>
        public Rect GetStartAreaAllBounds()
        {
            var area = World.Root.AllComponents.OfType<StartArea>().FirstOrDefault();
            var bounds = area != null ? area.AllBounds : AxisBox3.FromPoint(Vector3.Zero);
            return new Rect(bounds.MinEdge.X, bounds.MinEdge.Z, bounds.MaxEdge.X - bounds.MinEdge.X, bounds.MaxEdge.Z - bounds.MinEdge.Z);
        }

        /// <summary>Advances the phase timer by the given seconds (a cheat skips the phase's time).</summary>
        public void SkipTime(float seconds)
        {
            PhaseTimer += seconds;
        }

        /// <summary>The local user's sponsor items go to its HUD.</summary>
        public void OnSponsorItemsUpdated(PlayerRecordComponent record)
        {
            if (record == LocalPlayerRecord)
            {
                var db = World.GetDatabaseGame();
                SharedComponents.UserInterface.BridgeComponent.GetBridge<UserInterface.GameBridgeComponent>(this)?.SetSponsorItems(record.SponsorItems.Select(x => new UserInterface.BridgeTypes.SponsorItemData(x, db.Get(x))).ToList());
            }
        }

        public void OnSponsorScoreUpdated(PlayerRecordComponent record)
        {
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            // The server opens the match in its first frame, once the level's components have started.
            if (World.IsServer() && GamePhase == GameSessionPhase.Uninitialized)
            {
                RoundId = Guid.NewGuid().ToString("N");
                GamePhase = GameSessionPhase.Joining;
            }
            float dt = World.ConstantDeltaTime.Seconds;
            PhaseTimer += dt;
            if (GamePhase == GameSessionPhase.Started)
                GameSeconds += dt;

            if (World.IsServer())
            {
                switch (GamePhase)
                {
                    case GameSessionPhase.Joining:
                        if (PhaseTimer >= JoiningSeconds)
                            GamePhase = GameSessionPhase.ChoosingSpawn;
                        break;
                    case GameSessionPhase.ChoosingSpawn:
                        if (PhaseTimer >= SpawnSeconds)
                            GamePhase = GameSessionPhase.Started;
                        break;
                    case GameSessionPhase.Started:
                        RankFallenPlayers();
                        if (HasMatchEnded())
                            GamePhase = GameSessionPhase.Ended;
                        break;
                    case GameSessionPhase.Ended:
                        if (PhaseTimer >= EndedSeconds)
                            GamePhase = GameSessionPhase.Results;
                        break;
                }
            }

            var newFocus = Focus;
            if (newFocus != focus)
            {
                var oldFocus = focus;
                focus = newFocus;
                OnClientFocusChanged?.Invoke(oldFocus, newFocus);
            }
        }

        void PhaseChanged(GameSessionPhase previous, GameSessionPhase next)
        {
            var startArea = World.Root.AllComponents.OfType<StartArea>().FirstOrDefault();
            switch (next)
            {
                case GameSessionPhase.Joining:
                    startArea?.StartJoining();
                    if (World.IsServer() && World.GetServer() != null)
                    {
                        // The users connected to this server join the match.
                        foreach (var connection in World.GetServer().Connections.ToList())
                            PlayerManager.AddPlayer(connection);
                    }
                    if (World.IsServer())
                        PlayerManager.AddBots();
                    break;
                case GameSessionPhase.ChoosingSpawn:
                    startArea?.StartChoosingSpawn();
                    break;
                case GameSessionPhase.Started:
                    GameSeconds = 0f;
                    startArea?.StartGame();
                    if (World.IsServer())
                    {
                        // Each player drops at a random point of the start area.
                        foreach (var player in GetServerPlayers())
                        {
                            var point = startArea != null ? startArea.GetRandomSpawnPoint() : Vector2.Zero;
                            player.BetaHackSpawnPlayer(point, true);
                        }
                    }
                    OnSessionStarted?.Invoke();
                    // Also on the server: the hazard area keeps its ring there from this call.
                    OnClientGameplayStarted?.Invoke();
                    OnSessionCompletedStartSequence?.Invoke();
                    break;
                case GameSessionPhase.Ended:
                    if (World.IsServer())
                    {
                        RankFallenPlayers();
                        RankAlivePlayers();
                        ApplyMatchResults();
                    }
                    OnSessionFinished?.Invoke();
                    break;
            }
            OnPhaseChanged?.Invoke(previous, next);
        }

        /// <summary>A player who has just died takes the rank after those still alive.</summary>
        void RankFallenPlayers()
        {
            int alive = PlayerRecords.Values.Count(x => x.Player != null && x.Player.IsAlive);
            foreach (var record in PlayerRecords.Values.Where(x => x.Player != null && !x.Player.IsAlive && x.Rank == 0).ToList())
            {
                record.Rank = alive + 1;
                record.TimeOfDeath = GameSeconds;
            }
        }

        /// <summary>Each player's profile keeps the result of the match and the first (then the second) battle
        /// finished, and is saved, as the server that resumes at home reloads it; its rewards are given at home.</summary>
        void ApplyMatchResults()
        {
            int count = PlayerRecords.Count;
            foreach (var record in PlayerRecords.Values.Where(x => x.Server.Profile != null).ToList())
            {
                var profile = record.Server.Profile;
                profile.ApplyMatchResult(new TORBELIXPlayerProfileComponent.MatchResult
                {
                    StartedAsSpectator = record.StartedAsSpectator,
                    Rank = record.Rank,
                    PlayerCount = count,
                    Kills = record.Kills,
                });
                profile.FTUEFinishedSecondBattle |= profile.FTUEFinishedFirstBattle;
                profile.FTUEFinishedFirstBattle = true;
                profile.SaveProfile(CancellationToken).FireAndForgetTask();
            }
        }

        /// <summary>Those still alive at the end take the best ranks, in the order of their kills.</summary>
        void RankAlivePlayers()
        {
            var alive = PlayerRecords.Values.Where(x => x.Player != null && x.Player.IsAlive).OrderByDescending(x => x.Kills).ToList();
            for (int i = 0; i < alive.Count; i++)
                alive[i].Rank = i + 1;
        }
    }
}
