/*
 * During FTUE loading, replaces the scene's default commentary behaviour with a configured mapping
 * from game events to commentary objects. On the FTUELoadingStart global event, every
 * CommentaryInfo object is deactivated and the configured associations are resolved into
 * m_mappedCommentaryData. Each mapped event then either plays at once, for GameEvent.None, or is
 * subscribed to. Event callbacks play commentary directly or queue it in m_delayedCommentaries,
 * which OnUpdate counts down each frame. The nested association type supplies the sorted option
 * dictionaries named in its Choice attributes.
 */
using System.Collections.Generic;
using ActionTypeDef = Game.GameEvent;
using Ixtarex.Util;
using Ixtarex.Engine;
using Ixtarex.Engine.Utility;
using Ixtarex.Aspects;

namespace Game.FTUE
{

    public class FTUECommentaryConfig : Component
    {
        /// <summary>
        /// One serialized association: a game event name, a start delay in the units of
        /// Game.Instance.DeltaTime, and the names of commentary objects to try for that event.
        /// </summary>
        [System.Serializable]
        public class AssociatedFTUECommentary
        {
            internal string assignedGameEventValue;
            internal float startDelayTimeValue;
            internal List<string> assignedCommentariesValue;

            [Choice("AvailableGameEvents")]
            public string assignedGameEvent
            {
                set
                {
                    // Null or empty assignments are ignored, so the previous event name is kept.
                    if (!string.IsNullOrEmpty(value))
                        assignedGameEventValue = value;
                }
            }

            public float startDelayTime { set => startDelayTimeValue = value; }
            [Choice("ExistingCommentaryOptions")]
            public List<string> assignedCommentaries
            { 
                set
                {
                    // The list is copied, then List.Remove drops only the first "Empty" entry; any
                    // further "Empty" entries stay.
                    assignedCommentariesValue = new List<string>(value);
                    assignedCommentariesValue.Remove("Empty");
                }
            }

            private Dictionary<string, string> AvailableGameEvents
            {
                get
                {
                    Dictionary<string, string> results = new Dictionary<string, string>();

                    List<GameEvent> gameEvents = GameEventChecker.GetAllGameEvents();
                    foreach (GameEvent gameEvent in gameEvents)
                    {
                        // Keys carry an "Event: " prefix for display, while values keep the plain
                        // enum name that MapCommentary later parses.
                        results["Event: " + gameEvent.ToString()] = gameEvent.ToString();
                    }

                    List<string> stringList = new List<string>(results.Keys);
                    // Keys are sorted with culture-aware string.Compare and reinserted in that
                    // order into a new dictionary.
                    stringList.Sort((string a, string b) => string.Compare(a, b));

                    Dictionary<string, string> finalDictionary = new Dictionary<string, string>();
                    foreach (string key in stringList)
                    {
                        finalDictionary[key] = results[key];
                    }

                    return finalDictionary;
                }
            }

            private Dictionary<string, string> ExistingCommentaryOptions
            {
                get
                {
                    Dictionary<string, string> results = new Dictionary<string, string>();

                    IEnumerable<Component> allComponents = Component.GetComponents();
                    foreach (Component comp in allComponents)
                    {
                        CommentaryInfo commentary = comp as CommentaryInfo;
                        if (commentary != null)
                        {
                            // Keyed by the owning object's name, so components on objects with the
                            // same name collapse into one option; MapCommentary later looks them
                            // up by that name.
                            results[commentary.gameObject.name] = commentary.gameObject.name;
                        }
                    }

                    List<string> stringList = new List<string>(results.Keys);
                    stringList.Sort((string a, string b) => string.Compare(a, b));

                    Dictionary<string, string> finalDictionary = new Dictionary<string, string>();
                    foreach (string key in stringList)
                    {
                        finalDictionary[key] = results[key];
                    }

                    return finalDictionary;
                }
            }
        }

        /// <summary>
        /// Set from configuration; MapCommentary iterates it, so it must be assigned before FTUE
        /// loading starts.
        /// </summary>
        private List<AssociatedFTUECommentary> associatedFTUECommentaries;
        public List<AssociatedFTUECommentary> AssociatedFTUECommentaries
        {
            set
            {
                associatedFTUECommentaries = value;
            }
        }

        public override void OnPostStart()
        {
            // The mapping is built only when FTUE loading is announced, not at start.
            GlobalEventManager.AddListener(GameConstants.Events.FTUELoadingStart, OnFTUELoadingStart);
        }

        public override void OnUpdate()
        {
            // A 2.0 delay with a DeltaTime of 0.5 per frame reaches zero and plays on the fourth
            // update.
            float deltaTime = Game.Instance.DeltaTime;

            // Iterating backwards lets RemoveAt drop finished entries without skipping the next
            // one.
            for (int i = m_delayedCommentaries.Count - 1; i >= 0; --i)
            {
                DelayedCommentaryInfo delayedCommentary = m_delayedCommentaries[i];
                delayedCommentary.remainingDelayTime -= deltaTime;

                if (delayedCommentary.remainingDelayTime <= 0)
                {
                    delayedCommentary.commentaryToPlay.PlayCommentaryManually();
                    m_delayedCommentaries.RemoveAt(i);
                }
            }
        }

        public void OnFTUELoadingStart()
        {
            RemoveDefaultGameCommentarySystem();
            MapCommentary();

            ListenForCommentaryEvents();
        }

        private void RemoveDefaultGameCommentarySystem()
        {
            // Deactivates the game object of every CommentaryInfo in the repository, including
            // those the FTUE mapping later plays manually.
            List<Component> commentaries = (List<Component>)Ixtarex.Engine.ComponentRepository.GetComponentsOfType(typeof(CommentaryInfo));

            int count = commentaries.Count;
            for (int i = 0; i < count; ++i)
            {
                Component component = commentaries[i];
                component.gameObject.SetActive(false);
            }

            // Recreated on each FTUE load so no old links or pending delays carry over; this must
            // run before MapCommentary fills the map.
            m_mappedCommentaryData = new Dictionary<GameEvent, List<FTUECommentaryLink>>();
            m_delayedCommentaries = new List<DelayedCommentaryInfo>();
        }

        private void MapCommentary()
        {
            foreach (AssociatedFTUECommentary association in associatedFTUECommentaries)
            {
                // Requires assignedGameEventValue to hold a valid GameEvent name; the plain value
                // stored by the setter is parsed back here.
                GameEvent associatedGameEvent = (GameEvent)GameEvent.Parse(typeof(GameEvent), association.assignedGameEventValue);
                FTUECommentaryLink link = new FTUECommentaryLink();

                link.ftueCommentaryInfo = association;
                link.gameCommentaryInfo = null;

                foreach (string commentaryName in association.assignedCommentariesValue)
                {
                    // Each configured name must resolve to an object that carries a
                    // CommentaryInfo.
                    CommentaryInfo info = GameObject.Find(commentaryName).GetComponent<CommentaryInfo>();
                    // Setup starts as a coroutine for every candidate, including ones the checks
                    // below skip.
                    StartCoroutine(info.SetupCommentaryInfo());
                    if (info.gameEvent == ActionTypeDef.None) //commentary is with no file assigned, simply displaying visual stuff
                    {
                        continue;
                    }
                    else if (info.gameEvent == associatedGameEvent || associatedGameEvent == ActionTypeDef.None)
                    {
                        link.gameCommentaryInfo = info;
                        m_mappedCommentaryData[associatedGameEvent] = new List<FTUECommentaryLink>() { link };
                        break;
                    }
                }
            }
        }

        private void ListenForCommentaryEvents()
        {
            foreach (KeyValuePair<GameEvent, List<FTUECommentaryLink>> keyPair in m_mappedCommentaryData)
            {
                int count = keyPair.Value.Count;
                for (int index = 0; index < count; index++)
                {
                    // Associations with None play immediately at load time instead of waiting for
                    // an event.
                    if (keyPair.Key == GameEvent.None)
                    {
                        keyPair.Value[index].gameCommentaryInfo.PlayCommentaryManually();
                    }
                    else
                    {
                        // Subscribes against the user table id; the callback indexes the map by
                        // event, and only mapped keys are subscribed.
                        SharedObjectId id = new SharedObjectId((int)ClientStorageAndRuleTableReferences.ClientStorageTables.USER, ClientStorageAndRuleTableReferences.ClientStorageKeyUser().USERS.TABLE_KEY);
                        GameEventSystem.SubscribeEvent(keyPair.Key, null, id, OnCommentaryEventReceived);
                    }
                }              
            }
        }

        /// <summary>
        /// Mirrors ListenForCommentaryEvents with the same id so each unsubscribe matches its
        /// subscribe; None entries are stopped instead.
        /// </summary>
        private void StopListeningForCommentaryEvents()
        {
            foreach (KeyValuePair<GameEvent, List<FTUECommentaryLink>> keyPair in m_mappedCommentaryData)
            {
                int count = keyPair.Value.Count;
                for (int index = 0; index < count; index++)
                {
                    if (keyPair.Key == GameEvent.None)
                    {
                        keyPair.Value[index].gameCommentaryInfo.StopCommentary();
                    }
                    else
                    {
                        SharedObjectId id = new SharedObjectId((int)ClientStorageAndRuleTableReferences.ClientStorageTables.USER, ClientStorageAndRuleTableReferences.ClientStorageKeyUser().USERS.TABLE_KEY);
                        GameEventSystem.UnsubscribeEvent(keyPair.Key, id, OnCommentaryEventReceived);
                    }
                }
            }
        }

        private void OnCommentaryEventReceived(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Indexing throws for an unmapped event; only mapped keys are subscribed in
            // ListenForCommentaryEvents.
            List<FTUECommentaryLink> commentaryLinkList = m_mappedCommentaryData[gameEvent];
            int count = commentaryLinkList.Count;
            for (int index = 0; index < count; index++)
            {
                FTUECommentaryLink commentaryLink = commentaryLinkList[index];
                // A delay of zero or less plays at once; a positive delay is queued for OnUpdate.
                if (commentaryLink.ftueCommentaryInfo.startDelayTimeValue <= 0)
                {
                    CommentaryInfo commentaryInfo = commentaryLink.gameCommentaryInfo;
                    commentaryInfo.PlayCommentaryManually();
                }
                else
                {
                    m_delayedCommentaries.Add(
                        new DelayedCommentaryInfo
                        {
                            remainingDelayTime = commentaryLink.ftueCommentaryInfo.startDelayTimeValue,
                            commentaryToPlay = commentaryLink.gameCommentaryInfo
                        }
                    );
                }
            }
        }

        private class DelayedCommentaryInfo
        {
            public float remainingDelayTime;
            public CommentaryInfo commentaryToPlay;
        }

        /// <summary>
        /// Pairs a configured association with its resolved commentary; gameCommentaryInfo stays
        /// null when no candidate matched, and such links are not added to the map.
        /// </summary>
        private struct FTUECommentaryLink
        {
            public AssociatedFTUECommentary ftueCommentaryInfo;
            public CommentaryInfo gameCommentaryInfo;
        }

        /// <summary>
        /// Null until RemoveDefaultGameCommentarySystem creates it when FTUE loading starts.
        /// </summary>
        private Dictionary<GameEvent, List<FTUECommentaryLink>> m_mappedCommentaryData;
        /// <summary>
        /// Initialized here so OnUpdate can run before the first FTUE load;
        /// RemoveDefaultGameCommentarySystem replaces it.
        /// </summary>
        private List<DelayedCommentaryInfo> m_delayedCommentaries = new List<DelayedCommentaryInfo>();
    }
}
