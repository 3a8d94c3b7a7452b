/*
 * Runs the end-of-match results screen. On Show it resets the avatars, scores and panels, plays
 * the background intro, and asks the game bridge for the match results. Frame scripts registered
 * in the constructor chain the background, the ranking animation, the four avatars, their scores
 * and the current-player marker. A timer started at the end of the intro later hides the avatars
 * and scores. The results pane, scroll bar, continue button and rewards appear once per showing,
 * triggered by either the results reply or avatar1 hiding. Hide removes every subscription Show
 * made and stops the music chosen from the player's rank.
 */
using BridgeTypes;
using DBMeta;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utilities;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using System;
using System.Collections.Generic;
using UserInterface.Shared.Menus;
using static UserInterface.AudioTypes;
using InputManager = Ixtarex.Engine.InputManager;
using Timer = Ixtarex.Engine.UI.Flash.Display.Timer;

namespace UserInterface.Menus.Results
{
    [Aspect]
    public class ResultsMenu : Menu
    {
        public MovieClip? background;
        public MovieClip? animation;
        public MovieClip? player;

        public AvatarAnimation? avatar1;
        public Score? score1;
        public AvatarAnimation? avatar2;
        public Score? score2;
        public AvatarAnimation? avatar3;
        public Score? score3;
        public AvatarAnimation? avatar4;
        public Score? score4;

        public Rewards? rewards;

        public ResultsPane? resultsPane;
        public ResultsScrollBar? scrollBar;

        public ConfirmationButton? btnContinue;

        public MovieClip? lowerBackground;

        /// <summary>
        /// Started by the end of the intro and stopped on its first tick, so HideFirstPlaces runs
        /// at most once per start.
        /// </summary>
        private readonly Timer _timer;

        /// <summary>
        /// Fetched from the stage in Show, so Hide and the handlers must not run before Show has
        /// run at least once.
        /// </summary>
        private GameBridgeComponent _bridge;
        private MainBridgeComponent? _mainBridge;

        /// <summary>
        /// Rank reported by the bridge and clamped to 0..results.Count. A value of 0 also stands
        /// for any rank that was out of range.
        /// </summary>
        private int _playerRank;
        /// <summary>
        /// Chosen by PlayResultAudio and stopped in Hide, so the music stopped matches the result
        /// that was shown.
        /// </summary>
        private AudioTypes.Bgm _stopBgm;

        public ResultsMenu() : base()
        {
            _timer = new(2000);

            // Stops every timeline so nothing plays until Show starts the background.
            Stop();
            animation!.Stop();
            player!.Stop();
            // The marker's show_end starts the countdown, but only when a current-player avatar
            // has played the marker.
            player!.AddFrameScript("show_end", movie =>
            {
                movie.Stop();
                _timer.Start();
            });

            background!.AddFrameScript("show_rewards_end", movie => movie.Stop());
            background!.AddFrameScript("show_end", movie =>
            {
                movie.Stop();

                // With rank 0 no avatar plays the marker, so the player's show_end never fires and
                // the background has to start the timer itself.
                if (_playerRank < 1)
                {
                    _timer.Start();
                }
            });
            background!.AddFrameScript("hide_end", movie =>
            {
                movie.Stop();
            });
            // The ranking animation starts at this background frame, so the avatars follow the
            // background intro rather than starting with it.
            background!.AddFrameScript("anim_start", movie =>
            {
                animation!.GotoAndPlay("anim_start");
                TriggerShown();
            });

            animation!.AddFrameScript("anim_end", movie => movie.Stop());
            animation!.AddFrameScript("show_1", movie => avatar1!.GotoAndPlay("show"));
            animation!.AddFrameScript("show_2", movie => avatar2!.GotoAndPlay("show"));
            animation!.AddFrameScript("show_3", movie => avatar3!.GotoAndPlay("show"));
            animation!.AddFrameScript("show_4", movie => avatar4!.GotoAndPlay("show"));

            avatar1!.AddFrameScript("show_score", movie => score1!.Show());
            avatar2!.AddFrameScript("show_score", movie => score2!.Show());
            avatar3!.AddFrameScript("show_score", movie => score3!.Show());
            avatar4!.AddFrameScript("show_score", movie => score4!.Show());

            // Each avatar decides independently, so the marker plays only for whichever avatar is
            // flagged as the current player.
            avatar1!.AddFrameScript("show_current_player", movie =>
            {
                if (avatar1.IsCurrentPlayer)
                {
                    player.GotoAndPlay("show");
                }
            });
            avatar2!.AddFrameScript("show_current_player", movie =>
            {
                if (avatar2.IsCurrentPlayer)
                {
                    player!.GotoAndPlay("show");
                }
            });
            avatar3!.AddFrameScript("show_current_player", movie =>
            {
                if (avatar3.IsCurrentPlayer)
                {
                    player!.GotoAndPlay("show");
                }
            });
            avatar4!.AddFrameScript("show_current_player", movie =>
            {
                if (avatar4.IsCurrentPlayer)
                {
                    player!.GotoAndPlay("show");
                }
            });
        }

        public override void SetLanguage()
        {
            rewards!.SetLanguage();

            score1!.SetLanguage();
            score2!.SetLanguage();
            score3!.SetLanguage();
            score4!.SetLanguage();

            resultsPane!.SetLanguage();

            // The continue label is set here rather than by the button, using the shared
            // action-phase string.
            btnContinue!.Label.Text = Strings.ActionPhase.Continue.GetLocalizedString();
        }

        protected internal override void Show(Type? previousMenu = null)
        {
            // Stays invisible until OnInfoProvided sets Visible after the results arrive.
            Visible = false;

            _timer.Tick += HideFirstPlaces;

            btnContinue!.TouchTap += OnButtonTap;
            resultsPane!.Updated += OnScrollPaneUpdate;
            _bridge = BridgeComponent.GetBridge<GameBridgeComponent>(Stage);
            _mainBridge = this.GetBridge<MainBridgeComponent>();

            // Parks every timeline on its first visible frame, so a second showing starts from the
            // same state as the first.
            animation!.GotoAndStop("anim_start");
            // Of the avatars only avatar1's Hidden event drives the results pane, so the pane opens
            // once rather than once per avatar.
            avatar1!.Hidden += ShowResultsPane;
            avatar1!.GotoAndStop("show");
            avatar2!.GotoAndStop("show");
            avatar3!.GotoAndStop("show");
            avatar4!.GotoAndStop("show");

            score1!.Hide(false);
            score2!.Hide(false);
            score3!.Hide(false);
            score4!.Hide(false);
            lowerBackground!.Visible = false;
            rewards!.Visible = false;
            resultsPane!.Visible = false;
            scrollBar!.Visible = false;
            btnContinue!.Visible = false;
            player!.GotoAndStop("show");
            // The background is the only timeline set playing here. Its frame scripts drive the
            // rest of the sequence.
            background!.GotoAndPlay("show");

            // Subscribes before the request, so the reply is still handled if the bridge raises it
            // during RequestMatchResultsInfo.
            _bridge.MatchResultsInfoProvided += OnInfoProvided;
            _bridge.RequestMatchResultsInfo();
            _bridge.KeyPressed += OnKeyPressed;
        }

        protected internal override void Hide(Type? nextMenu = null)
        {
            // Stopped before unsubscribing so a pending tick cannot hide avatars on a hidden menu.
            _timer.Stop();
            _timer.Tick -= HideFirstPlaces;

            avatar1!.Hidden -= ShowResultsPane;

            btnContinue!.TouchTap -= OnButtonTap;

            resultsPane!.Updated -= OnScrollPaneUpdate;
            _bridge.MatchResultsInfoProvided -= OnInfoProvided;
            _bridge.KeyPressed -= OnKeyPressed;

            TriggerHidden();
            Visible = false;

            // The bridge may be absent, in which case the audio calls are skipped.
            _mainBridge?.StopBgm(_stopBgm);
            _mainBridge?.ChangeAudioState(AudioTypes.States.SPONSOR, AudioTypes.LOADING);
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            // The larger of the two ratios makes the background cover the screen and crop the
            // other axis. For example, twice the design width at the design height gives a scale
            // of 2.
            background!.ScaleX = background.ScaleY = Math.Max(width / DesignSize.Width, height / DesignSize.Height);
            Align(background, HorizontalAlignment.Center, VerticalAlignment.Center, 0, 0, true);

            Align(rewards!, HorizontalAlignment.Center, VerticalAlignment.Center);

            // Keeps equal top and bottom margins equal to Y. For example, a height of 1080 with Y
            // 100 gives 880.
            scrollBar!.Height = height - (2 * scrollBar.Y);
            resultsPane!.Height = height - (2 * resultsPane.Y);

            Align(btnContinue!, HorizontalAlignment.Right, VerticalAlignment.Bottom);

            Align(lowerBackground!, HorizontalAlignment.Center, VerticalAlignment.Bottom);
            // Re-centres and stretches the strip across the full width after bottom alignment.
            lowerBackground!.X = width / 2;
            lowerBackground!.Width = width;
            // Re-run on every resize so the avatars, scores and marker follow the animation's new
            // position.
            AlignResults();
        }

        private void AlignResults()
        {
            // For rank 4 the animation is shifted down by a tenth of the design height. Every
            // other rank keeps no offset.
            Align(animation!, HorizontalAlignment.Center, VerticalAlignment.Center, 0, _playerRank == 4 ? 0.1f * DesignSize.Height : 0, true);

            Align(avatar1!, animation!, true, true, 0, 0);
            Align(avatar2!, animation!, true, true, 0, 0);
            Align(avatar3!, animation!, true, true, 0, 0);
            Align(avatar4!, animation!, true, true, 0, 0);
            Align(score1!, avatar1!, true, true, 0, 0);
            Align(score2!, avatar2!, true, true, 0, 0);
            Align(score3!, avatar3!, true, true, 0, 0);
            Align(score4!, avatar4!, true, true, 0, 0);

            Align(score4!, avatar4!, true, true, 0, 0);

            // Must follow the avatar alignment, since the marker copies the avatar's final
            // position and scale.
            AlignCurrentPlayer(avatar1);
            AlignCurrentPlayer(avatar2);
            AlignCurrentPlayer(avatar3);
            AlignCurrentPlayer(avatar4);
        }

        private void AlignCurrentPlayer(AvatarAnimation avatar)
        {
            // Hidden avatars are skipped, so a current player on an unused slot does not move the
            // marker.
            if (avatar.Visible && avatar.IsCurrentPlayer)
            {
                player!.ScaleX = avatar.ScaleX;
                player!.ScaleY = avatar.ScaleY;
                player!.X = avatar.X;
                player!.Y = avatar.Y;
            }
        }

        /// <summary>
        /// Clamps the pane's ScrollY to 0..1 for the bar. For example, 1.2 becomes 1 and -0.1
        /// becomes 0.
        /// </summary>
        private void OnScrollPaneUpdate(ScrollPane scrollpane) => scrollBar!.Value = Math.Min(1, Math.Max(0, scrollpane.ScrollY));

        private void HideFirstPlaces(object? sender, EventArgs eventArgs)
        {
            // Stopping on the first tick makes the hide sequence run once. avatar1's resulting
            // Hidden event then opens the results pane.
            _timer.Stop();

            score1!.Hide(true);
            score2!.Hide(true);
            score3!.Hide(true);
            score4!.Hide(true);

            avatar1!.GotoAndPlay("hide");
            avatar2!.GotoAndPlay("hide");
            avatar3!.GotoAndPlay("hide");
            avatar4!.GotoAndPlay("hide");
        }

        private void OnKeyPressed(InputManager.Key key)
        {
            // Escape is refused rather than navigating back, and only while the menu accepts mouse
            // input.
            if (key == InputManager.Key.Esc && MouseEnabled)
            {
                GameApplication.Instance.GetSystem<Ixtarex.Engine.MenuManager>().ShowCannotGoBack();
            }
        }

        private void OnButtonTap(object? sender, TouchEventArgs e)
        {
            // Hidden immediately so the button cannot be tapped again while the bridge leaves the
            // results.
            btnContinue!.Visible = false;
            _bridge.LeaveMatchResults();

            _mainBridge?.PlaySound(SoundEffectStrings[AudioTypes.SoundEffects.BUTTON]);
        }

        private void ShowResultsPane()
        {
            // The results' arrival and avatar1's Hidden both call this; Show hides the pane, so
            // only the first call of a showing runs and the tweens and rewards play once.
            if (resultsPane!.Visible)
                return;

            // Everything below runs once per showing because of the Visible guard above.
            _mainBridge?.PlaySound(SoundEffectStrings[AudioTypes.SoundEffects.TRANSITION_SLIDE_BEHIND]);

            _bridge.RequestUILighting();
            resultsPane!.Visible = true;
            scrollBar!.Visible = true;
            btnContinue!.Visible = true;
            resultsPane.content!.Show();
            scrollBar.Alpha = 0;
            btnContinue.Alpha = 0;
            // Rewards start only after the scroll bar's 500 fade completes.
            Tween.To(scrollBar, 500, new() { Alpha = 1, OnComplete = ShowRewards }, null);
            // The button appears last: a 2000 delay plus a 500 fade.
            Tween.To(btnContinue, 500, new() { Delay = 2000, Alpha = 1 }, null);
        }

        /// <summary>
        /// The background stops itself at show_rewards_end through its frame script.
        /// </summary>
        private void ShowRewards(Tween tween, object? param)
        {
            background!.GotoAndPlay("show_rewards");
            rewards!.Visible = true;
            rewards.Show();
        }

        private void OnInfoProvided(List<MatchResult> results, int playerRank, List<MatchReward> matchRewards,
            List<MatchReward> sponsorRewards, RewardChest? chest, bool chestSlotsFull)
        {
            // Data, alignment and the pane are set before Visible, so the menu never appears with
            // stale positions.
            SetResultPanelData(results, playerRank, matchRewards, sponsorRewards, chest, chestSlotsFull);
            PlayResultAudio(playerRank);
            Visible = true;
            TriggerShown();
        }

        private void SetResultPanelData(List<MatchResult> results, int playerRank, List<MatchReward> matchRewards,
            List<MatchReward> sponsorRewards, RewardChest? chest, bool chestSlotsFull)
        {
            // Out-of-range ranks fall back to 0. For example, with 4 results a rank of 6 or -1
            // becomes 0, while 3 stays 3.
            _playerRank = playerRank <= results.Count && playerRank >= 0 ? playerRank : 0;
            rewards!.SetData(matchRewards, sponsorRewards, chest, chestSlotsFull, _playerRank);
            resultsPane!.SetItems(results, _playerRank);

            AlignResults();

            // Opens the pane as soon as the data is set. A later call from avatar1's Hidden event
            // returns early.
            ShowResultsPane();
        }

        private void PlayResultAudio(int playerRank)
        {
            // Uses the rank as received. Every rank other than 1, including 0, plays the defeat
            // sound.
            var trackToPlay = playerRank == 1 ? SoundEffects.VICTORY : SoundEffects.DEFEAT;
            _mainBridge?.PlaySound(trackToPlay);

            // Records which music Hide will stop: RESULTS02 after a win, otherwise MENU01.
            _stopBgm = playerRank == 1 ?
                Bgm.RESULTS02_MUSIC_3 :
                Bgm.MENU01_MUSIC_1;
        }
    }
}
