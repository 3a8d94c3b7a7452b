/*
 * Applies per-link client mode and synchronization settings from the configured Settings list to
 * the world client's links, first when the component is created and again whenever a link raises
 * SettingsRestored. A link is matched to an entry by LinkId. The mode comes from the command-line
 * client mode if one was given; otherwise it is the entry's Editor, Dev or Default value,
 * depending on whether the editor is running or the build is "dev". The link's settings are then
 * saved. Creation also loads server credentials afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.Collections;
using Ixtarex.Util;

namespace Game
{
    [Component("Game Specific/Multiplayer/Link Settings", false)]
    public class LinkSettingsInitializerComponent : Component
    {
        public class LinkSettings
        {
            public string LinkId { get; set; }
            public bool StartSynchronizationUponConnection { get; set; } = true;
            public ClientComponent.ClientMode Default { get; set; }
            public ClientComponent.ClientMode Dev { get; set; }
            public ClientComponent.ClientMode Editor { get; set; }
        }

        public List<LinkSettings> Settings { get; set; } = new List<LinkSettings>();

        public override void OnStart()
        {
            // Re-runs the reset every time a link restores its settings. It is paired with the
            // RemoveHandler in OnStop.
            World.AddHandler(ClientLink.SettingsRestored, ClientLink_SettingsRestored);
        }

        public override void OnStop()
        {
            World.RemoveHandler(ClientLink.SettingsRestored, ClientLink_SettingsRestored);
        }

        protected override void OnCreate()
        {
            ResetLinks();
            base.OnCreate();

            OnlineSetupComponent.LoadServerCredentials();
        }

        private void ResetLink(ClientLink link)
        {
            // A link with no matching entry is left untouched and is not saved.
            var setting = Settings.FirstOrDefault(x => x.LinkId == link.Id);
            if (setting != null)
            {
                // Any command-line mode other than Default overrides all three configured modes.
                if (GameApplication.Instance.Args.ClientMode != ClientComponent.ClientMode.Default)
                {
                    link.Settings.ClientMode = GameApplication.Instance.Args.ClientMode;
                }
                else
                {
                    if (MainLoop.IsEditor)
                    {
                        link.Settings.ClientMode = setting.Editor;
                    }
                    else if (Version.Build == "dev")
                    {
                        link.Settings.ClientMode = setting.Dev;
                    }
                    else
                    {
                        link.Settings.ClientMode = setting.Default;
                    }
                }

                link.Settings.StartSynchronizationUponConnection = setting.StartSynchronizationUponConnection;
                link.SaveSettings();
            }
        }

        private void ResetLinks()
        {
            // Only links whose mode is still Default are reset, so a mode already set on a link is
            // kept.
            foreach (var link in World.GetClient().Links.Where(x => x.Settings.ClientMode == ClientComponent.ClientMode.Default))
            {
                ResetLink(link);
            }

            // The current link is skipped above once its mode is no longer Default. When it
            // already carries the command-line mode, it is reset here so its synchronization flag
            // is reapplied and saved.
            if(GameApplication.Instance.Args.ClientMode != ClientComponent.ClientMode.Default && World.GetClient() != null)
            {
                var link = World.GetClient().CurrentClientLink;
                if (link.Settings.ClientMode == GameApplication.Instance.Args.ClientMode)
                {
                    ResetLink(link);
                }
            }
        }

        private void ClientLink_SettingsRestored(object sender, ClientLink.EventArgs e)
        {
            ResetLinks();
        }
    }
}
