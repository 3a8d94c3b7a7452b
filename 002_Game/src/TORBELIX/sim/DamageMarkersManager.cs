/*
 * Turns health changes on world targets into on-screen damage numbers. Every ITarget in the world,
 * including ones added later, has its OnDamaged event routed to OnNewDamage, which sums the
 * changes for each target into a single queued tick entry. OnUpdate emits a marker through the
 * game bridge for each entry that is due, reschedules the entry, and drops it once a whole tick
 * passes with nothing accumulated. It also removes expired markers and reprojects the rest to
 * screen space every frame, while destroying a target zeroes its pending sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedComponents.UserInterface;
using UserInterface;
using Ixtarex.Engine;

namespace TORBELIX.sim
{
    [Component("DamageMarkersManager", false)]
    [KeepInHeadlessMode(false)]
    public class DamageMarkersManager : Component
    {
        /// <summary>
        /// One shown marker: the bridge index it was created under, the fixed world point it is
        /// anchored to, and the time it must be removed.
        /// </summary>
        class DamageMarkerData
        {
            public Vector3 originalPosition;
            public Time endTime;
            public int index;
        }

        /// <summary>
        /// Per-target accumulator; at most one entry per target sits in the tick queue, because
        /// OnNewDamage adds to an existing entry before it creates a new one.
        /// </summary>
        class DamageTickData
        {
            public ITarget target;
            public float damage;
            public Time nextTickTime;
        }

        private GameBridgeComponent gameBridge;
        private HashSet<ITarget> validTargets;
        private Queue<DamageMarkerData> validDamageMarkers;
        private Queue<DamageTickData> damageTickDataQueue;
        private float tickTime;

        /// <summary>
        /// Marker lifetime; a value of zero or less stops OnNewDamage from recording anything.
        /// </summary>
        public Time MarkersPersistFor { get; set; }

        public override void OnActivate()
        {
            base.OnActivate();

            var db = DatabaseGameExtensions.GetDatabaseGame(World);
            tickTime = db.m_globalDamageMarkersManager.m_tickTime;

            // Targets already in the world are hooked here, and later ones are hooked by the added
            // and removed handlers, so each target is subscribed once while it is present.
            validTargets = new HashSet<ITarget>();
            foreach (var target in World.Root.AllComponents.OfType<ITarget>())
            {
                validTargets.Add(target);
                target.OnDamaged += OnNewDamage;
            }
            World.AnyComponentAdded += OnTargetAddedToWorld;
            World.AnyComponentRemoved += OnTargetRemovedToWorld;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            World.AnyComponentAdded -= OnTargetAddedToWorld;
            World.AnyComponentRemoved -= OnTargetRemovedToWorld;

            foreach (var target in validTargets)
            {
                target.OnDamaged -= OnNewDamage;
            }
            validTargets = null;

            // Entries still queued hold an OnTargetDestroyed subscription, which is released
            // before the queue is cleared.
            foreach (var targetData in damageTickDataQueue)
            {
                targetData.target.OnTargetDestroyed -= OnTargetDestroyed;
            }
            damageTickDataQueue.Clear();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            // Entries are enqueued with nondecreasing due times, so stopping at the first entry
            // that is not yet due is enough.
            while (damageTickDataQueue.Count != 0 && damageTickDataQueue.Peek().nextTickTime <= World.TotalTime)
            {
                var damageTickData = damageTickDataQueue.Dequeue();
                // A tick with nothing accumulated ends the entry and releases its destruction
                // hook, and the next damage creates a fresh entry that is due immediately.
                if (damageTickData.damage == 0)
                {
                    damageTickData.target.OnTargetDestroyed -= OnTargetDestroyed;
                    continue;
                }

                // Example: hits of -4.5 and -3.25 inside one tick arrive as a single entry of
                // -7.75, which passes through GameMath.FloorInt to become one marker; the entry is
                // then re-queued one tickTime later.
                AddDamageMarker(damageTickData.target, GameMath.FloorInt(damageTickData.damage));
                damageTickData.damage = 0;
                damageTickData.nextTickTime += Time.FromSeconds(tickTime);
                damageTickDataQueue.Enqueue(damageTickData);
            }

            // Markers are queued in creation order and given the same lifetime, so expiry is only
            // checked at the front.
            while (validDamageMarkers.Any() && validDamageMarkers.Peek().endTime <= World.TotalTime)
            {
                var validDamageMarker = validDamageMarkers.Dequeue();
                gameBridge.RemoveDamageMarker(validDamageMarker.index);
            }

            // Markers keep the world point captured at creation, so they stay put even if the
            // target moves, while camera movement still changes their screen position.
            foreach (var validDamageMarker in validDamageMarkers)
            {
                var updatedPosition = World.MainCamera.WorldToScreen(validDamageMarker.originalPosition,
                    new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
                gameBridge.UpdateDamageMarker(validDamageMarker.index, updatedPosition);
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // Markers cannot be shown without the game bridge, so creation fails here rather than
            // on the first damage.
            gameBridge = BridgeExtension.GetBridge<GameBridgeComponent>(this);
            if (gameBridge == null)
            {
                throw new InvalidOperationException();
            }

            validDamageMarkers = new Queue<DamageMarkerData>();
            damageTickDataQueue = new Queue<DamageTickData>();
        }

        private void OnTargetAddedToWorld(ComponentListItemArgs e)
        {
            if (e.Component is ITarget target)
            {
                validTargets.Add(target);
                target.OnDamaged += OnNewDamage;
            }
        }

        private void OnTargetRemovedToWorld(ComponentListItemArgs e)
        {
            if (e.Component is ITarget target)
            {
                validTargets.Remove(target);
                target.OnDamaged -= OnNewDamage;
            }
        }

        private void OnNewDamage(object sender, OnDamagedEventArgs args)
        {
            if (MarkersPersistFor.Milliseconds <= 0)
            {
                return;
            }

            // Events whose DeltaTruncated has a magnitude below 1 are ignored, but an accepted
            // event adds the exact float Delta, so healing and damage both accumulate and can
            // cancel each other out.
            if (GameMath.Abs(args.DeltaTruncated) < 1)
            {
                return;
            }

            bool done = false;
            foreach (var targetData in damageTickDataQueue)
            {
                if (targetData.target == sender)
                {
                    targetData.damage += args.Delta;
                    done = true;
                    break;
                }
            }

            if (!done)
            {
                var newTargetData = new DamageTickData();
                newTargetData.target = (ITarget) sender;
                newTargetData.damage = args.Delta;
                // The entry is due immediately, so the first hit of a burst shows on the next
                // update and later hits wait for the following tick.
                newTargetData.nextTickTime = World.TotalTime;
                damageTickDataQueue.Enqueue(newTargetData);
                // Hooked once per entry and released when the entry is dropped in OnUpdate or
                // OnDeactivate.
                newTargetData.target.OnTargetDestroyed += OnTargetDestroyed;
            }
        }

        private void AddDamageMarker(ITarget target, int damage)
        {
            var worldMarkerPosition = target.FocalPoint;
            var updatedPosition = World.MainCamera.WorldToScreen(worldMarkerPosition,
                new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
            // The bridge receives the lifetime in milliseconds and returns the index used for
            // later updates and removal.
            var index = gameBridge.AddDamageMarker(damage, (uint) MarkersPersistFor.Milliseconds);
            validDamageMarkers.Enqueue(new DamageMarkerData()
            {
                originalPosition = worldMarkerPosition,
                endTime = World.TotalTime + MarkersPersistFor,
                index = index,
            });
            gameBridge.UpdateDamageMarker(index, updatedPosition);
        }

        private void OnTargetDestroyed(ITarget target)
        {
            // Zeroing instead of removing keeps the queue order intact; the entry is dropped and
            // unhooked when it next comes due.
            foreach (var targetData in damageTickDataQueue)
            {
                if (targetData.target == target)
                {
                    targetData.damage = 0;
                }
            }
        }
    }
}
