/*
 * Plays timed celebration effects made of particle systems, animators and animation clips. When
 * the celebration feature is off outside prototype builds, OnStart only deactivates each trigger's
 * parent and remembers it. Otherwise it captures and freezes every trigger's pieces and subscribes
 * to CelebrationBegan and RoundEnded. Fire starts a timer that runs to the latest trigger end
 * time. OnUpdate switches each trigger on inside its window and off after it, restoring saved
 * rates and loop flags. Whether the main animators sit in "PitcherGoalWinIdle" decides when the
 * timer may advance, when remembered parents are reactivated and when a test restart happens.
 */
namespace Game
{
    using Ixtarex.Engine;
    using Ixtarex.Logs;
    using Ixtarex.Util;
    using SFGame.DataManager;

    public class CelebrationVisual : Component
    {
        /// <summary>
        /// Compared by current animation state name against "PitcherGoalWinIdle". OnUpdate reads it
        /// every frame, so it must be assigned.
        /// </summary>
        System.Collections.Generic.List<EmbeddedAnimatorComponent> mainAnimators;
        System.Collections.Generic.List<AnimationTrigger> animationTriggers;
        bool triggerOnMatchFinished;
        bool testFire;
        /// <summary>
        /// Filled only when the feature gate fails in OnStart. The parents are reactivated once all
        /// main animators are in idle.
        /// </summary>
        System.Collections.Generic.List<GameObject> m_disabledAtStartGO = new System.Collections.Generic.List<GameObject>();
        /// <summary>
        /// Set true at start. It drops to false while animating once any main animator leaves idle,
        /// and that halts the trigger timer until they all return.
        /// </summary>
        bool m_MainAnimatorsInIdle;
        /// <summary>
        /// Set by CelebrationBegan, so a RoundEnded replay only happens after a celebration began.
        /// </summary>
        bool m_wasCelebrationActiveThisRound;
        bool animating;
        float animationTotalTime;
        float animationTimer;

        public System.Collections.Generic.List<EmbeddedAnimatorComponent> MainAnimators
        {
            set { this.mainAnimators = value; }
        }

        [AllowNull(false)]
        [AllowNullItem(false)]
        public System.Collections.Generic.List<AnimationTrigger> Triggers
        {
            set { this.animationTriggers = value; }
        }

        public bool TriggerOnMatchFinished
        {
            set { this.triggerOnMatchFinished = value; }
        }

        public bool TestFire
        {
            set { this.testFire = value; }
        }

        public override void OnStart()
        {
            // Outside prototype builds, a missing Celebration feature config leaves the effects
            // hidden, and no events are subscribed.
            if (!Application.IsPrototype && ExpClientApp.e.DataManager.GetFeatureConfig(DmPlayerFeature.Celebration) == null)
            {
                foreach (AnimationTrigger trigger in this.animationTriggers)
                {
                    trigger.Parent.IsActive = false;
                    this.m_disabledAtStartGO.Add(trigger.Parent);
                }
                return;
            }

            this.animating = false;
            this.m_MainAnimatorsInIdle = true;
            this.m_wasCelebrationActiveThisRound = false;

            ClientMatchController matchController = this.GameObject.GetComponentInParent<ClientMatchController>();
            matchController.EventManager.RegisterForEvent(GameEventId.CelebrationBegan, this.OnCelebrationBegan);
            matchController.EventManager.RegisterForEvent(GameEventId.RoundEnded, this.RoundEndedCallback);
            Logger.Log("Registered for CelebrationVictory Event, starting AnimationSequence");

            foreach (AnimationTrigger trigger in this.animationTriggers)
            {
                EmbeddedAnimatorComponent[] animators = trigger.Parent.GetComponentsInChildren<EmbeddedAnimatorComponent>();

                // Each scene trigger becomes an internal record holding its window and the
                // captured pieces. Records are appended in the order of the Triggers list.
                InternalTrigger internalTrigger = new InternalTrigger
                {
                    startTime = trigger.StartTime,
                    endTime = trigger.EndTime,
                    systems = new System.Collections.Generic.List<ParticleSystemInfo>(),
                    animators = new System.Collections.Generic.List<AnimatorInfo>(),
                    animationBinders = new System.Collections.Generic.List<AnimationBinderComponent>()
                };

                ParticleSystemComponent[] systems = trigger.Parent.GetComponentsInChildren<ParticleSystemComponent>();
                foreach (ParticleSystemComponent current2 in systems)
                {
                    // The constant birth rate is saved before the rate is zeroed, so Trigger can
                    // restore it later.
                    ParticleSystemInfo info = new ParticleSystemInfo
                    {
                        system = current2,
                        birthRate = current2.Rate.Constant
                    };
                    internalTrigger.systems.Add(info);
                    current2.Rate = new ParticleSystemRate(0.0f);
                }

                foreach (EmbeddedAnimatorComponent current3 in animators)
                {
                    // The authored loop flag is saved before looping is turned off, and Untrigger
                    // puts it back.
                    AnimatorInfo info = new AnimatorInfo
                    {
                        animator = current3,
                        loop = current3.Loop
                    };
                    internalTrigger.animators.Add(info);
                    current3.Loop = false;
                    current3.Paused = true;
                }

                // Binders are collected even from inactive children, so parents deactivated later
                // still get their clips controlled.
                AnimationBinderComponent[] animationBinders = trigger.Parent.GetComponentsInChildren<AnimationBinderComponent>(includeInactive: true);
                foreach (AnimationBinderComponent animationBinder in animationBinders)
                {
                    internalTrigger.animationBinders.Add(animationBinder);
                    foreach (var animationClip in animationBinder.AnimationClips)
                    {
                        if (animationClip.AnimationState == null)
                        {
                            Logger.LogWarning(
                                $"At {trigger.Parent.ActorPath} couldn't find AnimationState = {animationClip} on AnimationBinderComponent");
                            continue;
                        }

                        // Each clip is started, moved to time float.MaxValue and given speed 0, so
                        // it stays frozen until Trigger rewinds it.
                        animationClip.AnimationState.Play();
                        animationClip.AnimationState.CurrentTime = float.MaxValue;
                        animationClip.AnimationState.Speed = 0;
                    }
                }

                this.triggers.Add(internalTrigger);
            }
        }

        public override void OnStop()
        {
            this.GameObject.GetComponentInParent<ClientMatchController>().EventManager.DeregisterForEvent(GameEventId.CelebrationBegan, this.OnCelebrationBegan);
            this.GameObject.GetComponentInParent<ClientMatchController>().EventManager.DeregisterForEvent(GameEventId.RoundEnded, this.RoundEndedCallback);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            if (!this.m_MainAnimatorsInIdle)
            {
                // Returning here also skips the trigger timing below, so trigger windows do not
                // advance until every main animator is back in idle.
                if (!this.mainAnimators.TrueForAll(anim => anim.AnimationState.Name.Equals("PitcherGoalWinIdle")))
                {
                    return;
                }
                else
                {
                    this.m_MainAnimatorsInIdle = true;

                    foreach (GameObject disabledGO in this.m_disabledAtStartGO)
                    {
                        disabledGO.IsActive = true;
                    }
                    
                    // With both flags set, reaching idle restarts the celebration from time zero.
                    if (this.triggerOnMatchFinished && this.testFire)
                    {
                        Logger.Log($"At {this.GameObject.ActorPath} [TestFire] triggering on [TriggerOnMatchFinished] after reaching its idle, so resetting the celebration");
                        this.BeginCelebration();
                    }
                }
            }

            if (this.animating)
            {
                if (!this.mainAnimators.TrueForAll(anim => !anim.AnimationState.Name.Equals("PitcherGoalWinIdle")))
                {
                    this.m_MainAnimatorsInIdle = false;
                }

                // The timer uses Clock.TweakedDeltaTime. Trigger windows are inclusive at both
                // ends for switching on.
                this.animationTimer += Clock.TweakedDeltaTime;

                foreach (InternalTrigger trigger in this.triggers)
                {
                    // A window skipped within one frame never fires. For example, start 1.0, end
                    // 1.01 and a frame from 0.98 to 1.03 turn nothing on.
                    if (!trigger.triggered &&
                        this.animationTimer >= trigger.startTime &&
                        this.animationTimer <= trigger.endTime)
                    {
                        this.Trigger(trigger);
                    }
                    else if (trigger.triggered &&
                        this.animationTimer > trigger.endTime)
                    {
                        this.Untrigger(trigger);
                    }
                }

                // The run ends at the latest end time. A trigger is switched off in that frame
                // only when the timer has moved past its end.
                if (this.animationTimer >= this.animationTotalTime)
                {
                    this.animating = false;
                }
            }
        }

        void OnCelebrationBegan(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            this.m_wasCelebrationActiveThisRound = true;

            // The flag is set before firing, so the RoundEnded handler can replay the celebration.
            this.BeginCelebration();
        }

        void BeginCelebration()
        {
            this.Fire();
        }

        void RoundEndedCallback(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            // Uses the same feature gate as OnStart, so rounds end silently when no handlers were
            // set up.
            if (!Application.IsPrototype && ExpClientApp.e.DataManager.GetFeatureConfig(DmPlayerFeature.Celebration) == null)
            {
                return;
            }

            // Replays only for components configured to trigger on match finish, and only after a
            // celebration began.
            if (this.triggerOnMatchFinished && this.m_wasCelebrationActiveThisRound)
            {
                Logger.Log($"At {this.GameObject.ActorPath} [TriggerOnMatchFinished] starting celebration now");
                this.BeginCelebration();
            }
        }

        /// <summary>
        /// Restarts the timer and sets the total to the largest trigger end time. With no triggers
        /// the total is 0, and the next update stops at once. Triggered flags from an earlier run
        /// are not reset.
        /// </summary>
        void Fire()
        {
            this.animating = true;
            this.animationTimer = 0.0f;
            this.animationTotalTime = 0.0f;

            foreach (InternalTrigger trigger in this.triggers)
            {
                if (trigger.endTime > this.animationTotalTime)
                {
                    this.animationTotalTime = trigger.endTime;
                }
            }
        }

        /// <summary>
        /// Restores the saved birth rate and forces looping on. It unpauses and resets animators,
        /// and plays every clip from time 0 at speed 1 in a loop.
        /// </summary>
        void Trigger(InternalTrigger trigger)
        {
            foreach (ParticleSystemInfo systemInfo in trigger.systems)
            {
                systemInfo.system.Rate = new ParticleSystemRate(systemInfo.birthRate);
            }

            foreach (AnimatorInfo disabledAnimatorInfo in trigger.animators)
            {
                disabledAnimatorInfo.animator.Loop = true;
                disabledAnimatorInfo.animator.Paused = false;
                disabledAnimatorInfo.animator.Reset();
            }

            foreach (AnimationBinderComponent animationBinder in trigger.animationBinders)
            {
                foreach (var animationClip in animationBinder.AnimationClips)
                {
                    if (animationClip.AnimationState == null)
                    {
                        Logger.LogWarning(
                            $"At {animationBinder.ActorPath} trying to play non-existant AnimationState with name = {animationClip}");
                        continue;
                    }

                    animationClip.AnimationState.CurrentTime = 0.0f;
                    animationClip.AnimationState.Speed = 1;
                    animationClip.AnimationState.Loop = true;
                    animationClip.AnimationState.Play();
                }
            }

            trigger.triggered = true;
        }

        /// <summary>
        /// Zeroes particle rates, restores each animator's saved loop flag, then pauses and kills
        /// it. Clips are rewound and kept playing at speed 0.
        /// </summary>
        void Untrigger(InternalTrigger trigger)
        {
            foreach (ParticleSystemInfo systemInfo in trigger.systems)
            {
                systemInfo.system.Rate = new ParticleSystemRate(0.0f);
            }

            foreach (AnimatorInfo animatorInfo in trigger.animators)
            {
                animatorInfo.animator.Loop = animatorInfo.loop;
                animatorInfo.animator.Paused = true;
                animatorInfo.animator.Kill();
            }

            foreach (AnimationBinderComponent animationBinder in trigger.animationBinders)
            {
                foreach (var animationClip in animationBinder.AnimationClips)
                {
                    if (animationClip.AnimationState == null)
                    {
                        Logger.LogWarning(
                            $"At {animationBinder.ActorPath} trying to play non-existant AnimationState with name = {animationClip}");
                        continue;
                    }

                    animationClip.AnimationState.CurrentTime = 0.0f;
                    animationClip.AnimationState.Speed = 0;
                    animationClip.AnimationState.Loop = true;
                    animationClip.AnimationState.Play();
                }
            }

            trigger.triggered = false;
        }

		#region Nested type: AnimationTrigger
        
        /// <summary>
        /// Scene-facing trigger settings. StartTime and EndTime are measured on the timer started
        /// by Fire, and Parent roots the effects captured in OnStart.
        /// </summary>
        public class AnimationTrigger
        {
            float startTime;
            float endTime;
            GameObject parent;
            
            public float StartTime
            {
                get { return this.startTime; }
                set { this.startTime = value; }
            }

            public float EndTime
            {
                get { return this.endTime; }
                set { this.endTime = value; }
            }

            public GameObject Parent
            {
                get { return this.parent; }
                set { this.parent = value; }
            }
        }
		#endregion

		#region Nested type: ParticleSystemInfo
        
        class ParticleSystemInfo
        {
            public ParticleSystemComponent system;
            public float birthRate;
        }
		#endregion

		#region Nested type: AnimatorInfo
        
        class AnimatorInfo
        {
            public EmbeddedAnimatorComponent animator;
            public bool loop;
        }
		#endregion

		#region Nested type: InternalTrigger
        
        /// <summary>
        /// Runtime copy of one AnimationTrigger. The triggered flag keeps Trigger and Untrigger
        /// from running more than once per window.
        /// </summary>
        class InternalTrigger
        {
            public System.Collections.Generic.List<ParticleSystemInfo> systems;
            public System.Collections.Generic.List<AnimatorInfo> animators;
            public System.Collections.Generic.List<AnimationBinderComponent> animationBinders;
            public float startTime;
            public float endTime;
            public bool triggered;
        }
		#endregion
        
        /// <summary>
        /// Filled once in OnStart and iterated by Fire and OnUpdate; it stays empty when the
        /// feature gate fails.
        /// </summary>
        System.Collections.Generic.List<InternalTrigger> triggers = new System.Collections.Generic.List<InternalTrigger>();
    }
}
