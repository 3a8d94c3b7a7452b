/*
 * Queues its game object for dynamic visibility culling and can keep a cache of the IBounded
 * components on the object and its children. Each update queues the object with the PvsGraph, as a
 * dynamic task in run mode or as an editor task in edit mode. With a cache behavior other than
 * NoCache, InitComponentCache fills the cache and subscribes to child and component add/remove
 * events and to each component's status changes. Those handlers keep boundedComponentsCache and
 * its active subset in step without a full rescan. Switching back to NoCache unsubscribes
 * everything and empties both lists.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Collections;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    [Component("Graphics/Visibility/Visible Set Dynamic Cull", false)]
    public class VisibleSetDynamicCull : Component, IFastAccess
    {
        public PvsManager.VisibleSetObjectType Type
        {
            set
            {
                type = value;
            }
        }

        public BoundedCacheBehavior ComponentCacheBehavior
        {
            set
            {
                // Setting the same value does nothing, so re-setting it neither rescans components
                // nor rewires events.
                if (componentCacheBehavior != value)
                {
                    componentCacheBehavior = value;
                    InitComponentCache();
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; it changes as components activate, deactivate, are
        /// added or removed.
        /// </summary>
        public List<IBounded> ActiveBoundedComponents { get { return boundedActiveComponentsCache; } }

        public override void OnUpdate()
        {
            var graph = GetGraph<PvsGraph>();
            if (graph != null)
            {
                // runMode is checked first; when neither runMode nor editMode is set, the object
                // is not queued this frame.
                if (graph.runMode)
                    graph.AddDynamicTask(gameObject);
                else if (graph.editMode)
                    graph.AddEditorDynamicTask(gameObject);
            }
        }

        #region BoundedComponentsCache
        public enum BoundedCacheBehavior { NoCache, StaticCache, DynamicCache }

        private BoundedCacheBehavior componentCacheBehavior = BoundedCacheBehavior.NoCache;
        private bool componentCacheDirty = true;
        /// <summary>
        /// boundedComponentsCache holds every tracked IBounded; boundedActiveComponentsCache is the
        /// subset whose Activated is true.
        /// </summary>
        private List<IBounded> boundedComponentsCache = new List<IBounded>(), boundedActiveComponentsCache = new List<IBounded>();

        private void InitComponentCache()
        {
            // StaticCache and DynamicCache take the same path here.
            if (componentCacheBehavior != BoundedCacheBehavior.NoCache)
            {
                boundedComponentsCache.Clear();

                // GetComponents fills the list first; the loop then appends IBounded components
                // found among the children.
                GetComponents(boundedComponentsCache);

                HookActiveChangedEvent(this);
                // children has childCapacity slots, some of which may be null, so each slot is
                // checked.
                for (int i = 0; i < childCapacity; ++i)
                {
                    var c = children[i];
                    if (c != null)
                    {
                        if (c is IBounded)
                            boundedComponentsCache.Add(c as IBounded);

                        HookActiveChangedEvent(c);
                    }
                }
                // Removing each handler before adding it keeps a repeated call from subscribing
                // twice, which would run every add/remove handler twice per event.
                gameObject.AnyChildGameObjectAdded -= GameObject_AnyChildGameObjectAdded;
                gameObject.AnyChildGameObjectRemoved -= GameObject_AnyChildGameObjectRemoved;
                gameObject.AnyChildComponentAdded -= GameObject_AnyChildComponentAdded;
                gameObject.AnyChildComponentRemoved -= GameObject_AnyChildComponentRemoved;
                gameObject.AnyChildGameObjectAdded += GameObject_AnyChildGameObjectAdded;
                gameObject.AnyChildGameObjectRemoved += GameObject_AnyChildGameObjectRemoved;
                gameObject.AnyChildComponentAdded += GameObject_AnyChildComponentAdded;
                gameObject.AnyChildComponentRemoved += GameObject_AnyChildComponentRemoved;
            }
            else
            {
                gameObject.AnyChildGameObjectAdded -= GameObject_AnyChildGameObjectAdded;
                gameObject.AnyChildGameObjectRemoved -= GameObject_AnyChildGameObjectRemoved;
                gameObject.AnyChildComponentAdded -= GameObject_AnyChildComponentAdded;
                gameObject.AnyChildComponentRemoved -= GameObject_AnyChildComponentRemoved;
                boundedComponentsCache.Clear();
                UnhookActiveChangedEvent(this);
                for (int i = 0; i < childCapacity; ++i)
                {
                    var c = children[i];
                    if (c != null)
                    {
                        UnhookActiveChangedEvent(c);
                    }
                }
            }
            // The active list is rebuilt from scratch in both branches; under NoCache it ends
            // empty because the full cache was just cleared.
            boundedActiveComponentsCache.Clear();
            boundedActiveComponentsCache.AddRange(boundedComponentsCache.FindAll(v =>
            {
                return v.Activated;
            }));
        }

        /// <summary>
        /// Unsubscribes every handler InitComponentCache may have attached and empties both lists,
        /// whatever the cache behavior.
        /// </summary>
        private void CleanComponentCache()
        {
            gameObject.AnyChildGameObjectAdded -= GameObject_AnyChildGameObjectAdded;
            gameObject.AnyChildGameObjectRemoved -= GameObject_AnyChildGameObjectRemoved;
            gameObject.AnyChildComponentAdded -= GameObject_AnyChildComponentAdded;
            gameObject.AnyChildComponentRemoved -= GameObject_AnyChildComponentRemoved;

            boundedComponentsCache.Clear();
            boundedActiveComponentsCache.Clear();
            UnhookActiveChangedEvent(this);
            for (int i = 0; i < childCapacity; ++i)
            {
                var c = children[i];
                if (c != null)
                {
                    UnhookActiveChangedEvent(c);
                }
            }
        }

        /// <summary>
        /// A whole game object added or removed below this one is handled as each of its components
        /// being added or removed.
        /// </summary>
        private void GameObject_AnyChildGameObjectAdded(object sender, GameObjectListItemArgs e)
        {
            ((GameObject)e.value).EachComponent.ForEach(OnComponentAdded);
        }

        private void GameObject_AnyChildGameObjectRemoved(object sender, GameObjectListItemArgs e)
        {
            ((GameObject)e.value).EachComponent.ForEach(OnComponentRemoved);
        }

        private void GameObject_AnyChildComponentAdded(object sender, ComponentListItemArgs e)
        {
            OnComponentAdded(e.value);
        }

        private void GameObject_AnyChildComponentRemoved(object sender, ComponentListItemArgs e)
        {
            OnComponentRemoved(e.value);
        }

        private void OnComponentAdded(Component c)
        {
            if (c != null)
            {
                if (c is IBounded)
                {
                    boundedComponentsCache.Add(c as IBounded);
                    // Inactive bounded components join only the full cache;
                    // ComponentOnStatusChanged moves them into the active list when they activate.
                    if (c.Activated)
                        boundedActiveComponentsCache.Add(c as IBounded);
                }

                // Hooked whether or not it is IBounded; ComponentOnStatusChanged ignores senders
                // that are not.
                HookActiveChangedEvent(c);
                componentCacheDirty = true;
            }
        }

        private void OnComponentRemoved(Component c)
        {
            if (c != null)
            {
                if (c is IBounded)
                {
                    boundedComponentsCache.Remove(c as IBounded);
                    boundedActiveComponentsCache.Remove(c as IBounded);
                }

                UnhookActiveChangedEvent(c);
            }
        }

        private void HookActiveChangedEvent(Component c)
        {
            // Removing first keeps a component from being subscribed twice when it is hooked
            // again.
            c.OnStatusChanged -= ComponentOnStatusChanged;
            c.OnStatusChanged += ComponentOnStatusChanged;
        }

        private void UnhookActiveChangedEvent(Component c)
        {
            c.OnStatusChanged -= ComponentOnStatusChanged;
        }

        private void ComponentOnStatusChanged(object sender, Component.StatusChangedArgs e)
        {
            // Other status change types leave the active list unchanged.
            if (sender is IBounded)
            {
                switch (e.Type)
                {
                    case Component.StatusChangedType.Activated:
                        boundedActiveComponentsCache.Add(sender as IBounded);
                        break;
                    case Component.StatusChangedType.Deactivated:
                        boundedActiveComponentsCache.Remove(sender as IBounded);
                        break;
                }
            }
        }
        #endregion

        #region FastAccess
        private PvsManager.VisibleSetObjectType type;
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            {new FastTokenKey("Type"),0},
        };
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FastAccessUtility.FastAccess(this, ref __FastAccessMap, token, level, value);
        }
        #endregion
    }
}
