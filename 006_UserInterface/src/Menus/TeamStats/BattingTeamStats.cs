/*
 * Shows the batting qualification of six team panels and keeps exactly one panel highlighted.
 * SetData must run first. It builds the panel list in team1–team6 order and fills each panel from
 * the matching entry of the profile's teams. It then gives each panel's button its list index as
 * ButtonID, wires the button to SelectElement and selects the first tab. SetLanguage walks that
 * same list for its final pass. SelectElement finds its panel by ButtonID, so the button list and
 * the panel list must stay in the same order.
 */
namespace UserInterface.Menus.TeamStats
{
    using Game;
    using global::UserInterface.Core.Game.Enums;
    using global::UserInterface.Core.UserData.Enums;
    using static global::UserInterface.Menus.Common;
    using global::UserInterface.Menus.Options;
    using global::UserInterface.Menus.Shared.Elements;
    using Ixtarex.Aspects;
    using Ixtarex.Casper.Utils;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Engine.UI.Flash.Events;
    using Ixtarex.Engine.UI.Flash.Events.Impl;
    using Ixtarex.Engine.UI.Flash.Filters;
    using Ixtarex.Engine.UI.Flash.Geom;
    using Ixtarex.Engine.UI.Flash.Text;
    using Ixtarex.Game.GameData;
    using Ixtarex.Util;
    using SharedComponents.UserInterface.Control;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class BattingTeamStats : BaseSection, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>{};

        public TeamStatPanel team1;
        public TeamStatPanel team2;
        public TeamStatPanel team3;
        public TeamStatPanel team4;
        public TeamStatPanel team5;
        public TeamStatPanel team6;

        /// <summary>
        /// Filled in step with panelList inside SetData, so buttonList[n] is the tab of
        /// panelList[n].
        /// </summary>
        private List<TeamStatButtonTab> buttonList;
        private List<TeamStatPanel> panelList;

        /// <summary>
        /// The tab whose trophies are currently shown; it stays null until the first SelectElement
        /// call.
        /// </summary>
        private TeamStatButtonTab lastSelection;
        /// <summary>
        /// The first tab, which SetData selects once all panels are filled.
        /// </summary>
        private TeamStatButtonTab selectionOnEntry;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BattingTeamStats()
        {
        }

        /// <summary>
        /// Writes the localized trait labels, then lets each panel refresh its own text. The
        /// closing pass iterates panelList, which only SetData builds, so SetData has to run before
        /// this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage()
        {
            // Traits
            team1.SetTraitData(0, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_BALANCED_SPEED), 6, true);
            // Panels with two traits fill slot 0 and slot 1; the others fill only slot 0.
            team2.SetTraitData(0, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_SPEED), 0);
            team2.SetTraitData(1, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_BUNTING), 1);
            team3.SetTraitData(0, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_BALANCED_POWER), 5, true);
            team4.SetTraitData(0, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_POWER), 2);
            team4.SetTraitData(1, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_BATTING_AVG), 3);
            team5.SetTraitData(0, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_POWER), 7);
            team5.SetTraitData(1, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_BATTING_AVG), 8);
            team6.SetTraitData(0, I18N.Text(ResourceId.ID_TEAM_STATS_TRAIT_BALANCED_POWER_SPEED), 4, true);
            panelList.Each((TeamStatPanel panel) =>
            {
                panel.SetLanguage();
            });
        }
        
        /// <summary>
        /// Rebuilds both lists on every call, so calling it again replaces the previous buttons and
        /// panels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(BBRPlayerProfileData playerProfile, DB.Database database)
        {
            panelList = new List<TeamStatPanel>
            {
                team1, team2, team3, team4, team5, team6
            };
            buttonList = new List<TeamStatButtonTab>
            {
            };

            // The container stays inactive while the six panels are filled and their buttons are
            // wired, and is reactivated afterwards.
            container.SetActive(false);
            // The delegate captures index and advances it once per panel. Panel n therefore reads
            // playerProfile.teams[n] and its button gets ButtonID n, which means teams needs at
            // least six entries.
            var index = 0;
            panelList.Each(delegate (TeamStatPanel panel)
            {
                var teamPlayerProfile = new PlayerProfileData(playerProfile.teams[index], database, true);
                panel.SetTeamQualification(PlayerType.BATTER, teamPlayerProfile);
                panel.UpdateChemistryBonusData(teamPlayerProfile);

                var button = panel.GetButton();
                button.ButtonID = index;
                // Both callbacks are Action<object>, so they bind to the object overload of
                // SelectElement, which ignores any argument that is not a TeamStatButtonTab.
                button.ClickCallback = new System.Action<System.Object>(SelectElement);
                button.SelectedCallback = new System.Action<System.Object>(SelectElement);
                buttonList.Add(button as TeamStatButtonTab);
                index++;
            });
            container.SetActive(true);
            
            // The typed overload runs here too, so the list-scroll sound also plays on entry.
            selectionOnEntry = (TeamStatButtonTab)buttonList[0];
            SelectElement(selectionOnEntry);
        }
        
        /// <summary>
        /// Clears the highlight on all panels and highlights panelList[btn.ButtonID]. It then moves
        /// showTrophies from the previous tab to this one and plays the scroll sound. Reselecting
        /// the current tab sets its showTrophies to false and then back to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectElement(TeamStatButtonTab btn)
        {
            panelList.Each(delegate (TeamStatPanel stats)
            {
                stats.DisableStatsSelected();
            });
            panelList[btn.ButtonID].EnableStatsSelected();
            if (lastSelection != null)
            {
                lastSelection.showTrophies = false;
            }

            lastSelection = btn;
            lastSelection.showTrophies = true;

            Logic.Signals.PlaySecondaryMenuSFX.Dispatch(SFXType.LIST_SCROLL);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectElement(object obj)
        {
            if (obj is TeamStatButtonTab)
                SelectElement((TeamStatButtonTab)obj);
        }

        /// <summary>
        /// Returns early when the token has no entry in __FastAccessMap. It also returns when level
        /// differs from the stored level and value is non-null, because &amp;&amp; binds tighter
        /// than ||, so a null value passes the level check. This map is empty, so every lookup
        /// fails here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (!__FastAccessMap.TryGetValue(new FastTokenKey(token, ""), out int scopeLevel) || level != scopeLevel && value != null)
                return;
            switch(token)
            {
            }
        }
    }
}
