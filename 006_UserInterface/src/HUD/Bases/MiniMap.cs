using System.Collections.Generic;
#if MODULE_ENGINE_PRESENT
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using DisplayObject = Ixtarex.Engine.UI.Flash.Display.DisplayObject;
using Debug = Ixtarex.Engine.Debug;
using Game;
#endif

namespace UserInterface.HUD.Bases
{
    public class MiniMap : MovieClip
    {
        public Runner runner0;
        public Runner runner1;
        public Runner runner2;
        public Runner runner3;

        public MiniMapHomeBaseButton baseButton0;
        public MiniMapSidesBaseButton baseButton1;
        public MiniMapTopBaseButton baseButton2;
        public MiniMapSidesBaseButton baseButton3;
        public MovieClip runScored;

        private List<Runner> runners;

        private List<MiniMapBaseButton> interactiveBases;

        private const string BattingFrame = "batting";
        private const string PitchingFrame = "pitching";

        private const string ShowStartFrame = "anim_start";
        private const string ShowEndFrame = "anim_end";

        private readonly Ixtarex.Engine.UI.Flash.Display.Timer t;

        public MiniMap()
        {
            t = new Ixtarex.Engine.UI.Flash.Display.Timer(300, 0);
            t.OnTick += OnEnterFrame;
        }

        public void SetFieldingLayout(object obj)
        {

        }

        public void SetType(bool isAttacking)
        {
            if (isAttacking)
            {
                this.gotoAndStop(BattingFrame);
            }
            else
            {
                this.gotoAndStop(PitchingFrame);
            }
        }

        public override void Dispose()
        {
            if (null != runner0)
                runner0.Dispose();
            if (null != runner1)
                runner1.Dispose();
            if (null != runner2)
                runner2.Dispose();
            if (null != runner3)
                runner3.Dispose();

            baseButton0.Dispose();
            baseButton1.Dispose();
            baseButton2.Dispose();
            baseButton3.Dispose();

            baseButton0 = null;
            baseButton1 = null;
            baseButton2 = null;
            baseButton3 = null;

            runners = null;

            interactiveBases = null;
            this.runner0 = null;
            this.runner1 = null;
            this.runner2 = null;
            this.runner3 = null;

            t.Stop();
            t.OnTick -= OnEnterFrame;

            base.Dispose();
        }

        public void ShowRunScored()
        {
            runScored.visible = true;
            runScored.gotoAndPlay(0);
        }

        public void SetRunnerColors()
        {
        }

        public void ResetRunners()
        {
            runners.ForEach(runner => runner.Reset(new Ixtarex.Engine.Vector2(5000, 5000)));
        }

        public void Init(UserInterface.GameBridgeComponent gameplayBridge)
        {
            runners = new List<Runner>(new[] { runner0, runner1, runner2, runner3 });
            interactiveBases = new List<MiniMapBaseButton>(new MiniMapBaseButton[] { baseButton0, baseButton1, baseButton2, baseButton3 });
            interactiveBases.ForEach(button => button.OnButtonPressed += MiniMap_TouchTap);
            int index = 0;
            interactiveBases.ForEach(button => button.Index = index++);
            interactiveBases.ForEach(button => button.SetVisibility(false));

            runners.ForEach(delegate(Runner runner) { runner.athleteID = gameplayBridge.GetThisRunner(runners.IndexOf(runner)).PlayerID; });

            this.ResetRunners();

            runners.ForEach(
                delegate(Runner runner)
                {
                    runner.SetPosition(new Ixtarex.Engine.Vector2(5000,5000));
                }
            );

            Touch.SetTouchDelegateDownButtonCallback(2, this);
            Touch.SetTouchDelegateDownButtonCallback(3, this);
        }

        public void ShowInteractiveElements(BridgeTypes.PlayerMode type)
        {
            if(type.Equals(BridgeTypes.PlayerMode.Pitching))
            {
                runners.ForEach(runner => runner.SetType(false));
                interactiveBases.ForEach(button => button.SetVisibility(false));
            }
            else if(type.Equals(BridgeTypes.PlayerMode.Attacking))
            {
                runners.ForEach(runner => runner.SetType(true));
                interactiveBases.ForEach(button => button.SetVisibility(true));
            }
            else
            {
                global::Ixtarex.Engine.Debug.LogError("Invalid player mode");
            }
        }

        public void UpdateRunnersPositions(List<System.Tuple<RunnerAction, PlateId, float, int>> runnersPositions)
        {
            if(null != runnersPositions)
            {
                for(int i = 0; i < runners.Count; i++)
                {
                    runners[i].SetInteraction(runnersPositions[i].Item1);
                    runners[i].SetPosition(new Ixtarex.Engine.Vector2((float)runnersPositions[i].Item2, runnersPositions[i].Item3));
                }
            }
        }

        public void StartUpdating()
        {
            t.Start();
        }

        public void StopUpdating()
        {
            t.Stop();
        }

        private void HideRunScored(Ixtarex.Engine.UI.Flash.Display.MovieClip movie)
        {
            (movie as Ixtarex.Engine.UI.Flash.Display.MovieClip).gotoAndStop(0);
            (movie as Ixtarex.Engine.UI.Flash.Display.MovieClip).visible = false;
        }

        private void MiniMap_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            if (sender is MiniMapBaseButton)
            {
                var index = (int)(sender as MiniMapBaseButton).Index;
                BaseThrowProvided(index, BridgeTypes.MiniMapBaseState.Click);
            }
        }

        private void BaseThrowProvided(int baseIndex, BridgeTypes.MiniMapBaseState actionType)
        {
            interactiveBases.ForEach(button => button.ChangeState(BridgeTypes.MiniMapBaseState.Idle));
            interactiveBases[baseIndex].ChangeState(actionType);
        }

        private void OnEnterFrame(object sender, System.EventArgs e)
        {
        }

        private void UpdateRunners(object obj)
        {
        }

        private void DestroyRunScored(Runner runner)
        {
            runner.capIcon.visible = false;
            runner.capEdges.visible = false;
        }

        private void OnTouchBegin(Runner runner)
        {
            runner.gotoAndStop(runner.currentLabel + "Touched");
        }
    }
}
