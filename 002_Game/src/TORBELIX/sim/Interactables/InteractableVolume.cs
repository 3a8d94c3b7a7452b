/*
 * Runs a timed interaction as a state machine: Solve is called each tick, counts countDown down
 * and moves between Idle, Delay, Running, Suspended, Cooldown and Finished. On the server it runs
 * the subclass entry and exit steps, then advances Delay and Running once their countdown runs
 * out; a client runs only its own entry step. UpdateState loads the countdown for the new state
 * and tells each Interactor in Targets to start, suspend or finish before storing the state.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;
using System.ComponentModel;

namespace TORBELIX.sim.Interactables
{
    public abstract class InteractableVolume : Interactable
    {
        public enum State
        {
            Idle,
            Delay,
            Running,
            Suspended,
            Cooldown,
            Finished
        }

        public abstract InteractionType InteractionType { get; }

        [Browsable(false)]
        [SyncReliable]
        public State CurrentState
        {
            get { return currentState; }
            set { NotifySet(ref currentState, value); }
        }

        public GameObject Interactee { get; set; }

        public List<Interactor> Targets { get; set; } = new List<Interactor>();
        protected State currentState = State.Idle;

        //Counts down from the current runtime state and changes the state when it becomes 0 or less.
        protected float countDown = -1;

        protected abstract void SolveClientEntry();

        protected abstract void SolveServerEntry();

        protected abstract void SolveServerExit();

        public override void Solve(Time delta)
        {
            base.OnConstantUpdate();
            if (CurrentState != State.Finished)
            {
                if (CurrentState != State.Suspended)
                {
                    // Only positive counts are decremented, so the -1 set by Idle and Finished
                    // stays put, and Suspended freezes the time left.
                    if (countDown > 0)
                    {
                        countDown -= delta.Seconds;
                    }
                }
                // Cooldown ends on the tick its countdown reaches zero or below and returns to
                // Idle. Entry and exit steps are skipped for the whole cooldown.
                if (CurrentState == State.Cooldown)
                {
                    if (countDown <= 0)
                    {
                        UpdateState(State.Idle);
                    }
                    return;
                }

                // Entry and exit run before the timer checks, so a suspend or reset this tick wins
                // over finishing. A client runs its own entry step instead of the server's entry and exit.
                if (World.IsServer())
                {
                    SolveServerEntry();
                    SolveServerExit();
                }
                else
                {
                    SolveClientEntry();
                    // Delay to Running and the finish below are the server's, whose states reach the client as
                    // CurrentState; the countdown and Cooldown to Idle above run on the client too.
                    return;
                }
                if (currentState == State.Running)
                {
                    if (countDown <= 0)
                    {
                        FinishTimer();
                    }
                }
                else if (currentState == State.Delay)
                {
                    // Example: with Delay 2 and InteractionTimer 5, StartTimer enters Delay with
                    // countDown 2. Once ticks bring it to 0 or below, this moves to Running with
                    // countDown 5, and five seconds later FinishTimer runs.
                    if (countDown <= 0)
                    {
                        UpdateState(State.Running);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the side effects for the new state and then stores it in CurrentState. Under
        /// ContinuousTrigger the Suspended branch returns early and stores nothing. For reusable
        /// volumes the Finished branch returns early, and CurrentState ends up as Cooldown instead.
        /// </summary>
        protected virtual void UpdateState(State state)
        {
            switch (state)
            {
                case State.Idle:
                    {
                        countDown = -1;
                        foreach (var target in Targets)
                        {
                            target.SuspendInteraction(0);
                        }
                    }
                    break;
                case State.Running:
                    {
                        // Coming back from Suspended keeps the remaining countDown, so the
                        // interaction resumes. From any other state the full InteractionTimer is
                        // loaded.
                        if (CurrentState != State.Suspended)
                            countDown = InteractionTimer;
                        foreach (var target in Targets)
                        {
                            target.StartInteraction(InteractionTimer, countDown);
                        }
                    }
                    break;
                case State.Suspended:
                    {
                        // With ContinuousTrigger the suspend request is ignored completely:
                        // targets are not told and the state does not change.
                        if (!ContinuousTrigger)
                        {
                            foreach (var target in Targets)
                            {
                                target.SuspendInteraction(countDown);
                            }
                        }
                        else
                            return;
                    }
                    break;
                case State.Delay:
                    {
                        countDown = Delay;
                    }
                    break;
                case State.Cooldown:
                    {
                        countDown = Cooldown;
                    }
                    break;
                case State.Finished:
                    {
                        countDown = -1;
                        foreach (var target in Targets)
                        {
                            target.FinishInteraction(Interactee);
                        }
                        // Reusable volumes go straight on to Cooldown, so CurrentState never holds
                        // Finished for them. Only a OneTimeUse volume stays Finished, and after
                        // that Solve does nothing.
                        if (!OneTimeUse)
                        {
                            UpdateState(State.Cooldown);
                            return;
                        }
                    }
                    break;
            }
            CurrentState = state;
        }

        protected override void StartTimer()
        {
            if (Delay > 0)
            {
                UpdateState(State.Delay);
            }
            else
            {
                UpdateState(State.Running);
            }
        }

        protected override void SuspendTimer()
        {
            // Suspending is ignored during Cooldown. ResetTimeOnSuspend drops all progress by
            // going back to Idle with countDown -1. Otherwise Suspended keeps the time left for a
            // later Running.
            if (currentState != State.Cooldown)
            {
                if (this.ResetTimeOnSuspend == true)
                {
                    UpdateState(State.Idle);
                }
                else
                {
                    UpdateState(State.Suspended);
                }
            }
        }

        protected override void FinishTimer()
        {
            UpdateState(State.Finished);
        }

    }
}
