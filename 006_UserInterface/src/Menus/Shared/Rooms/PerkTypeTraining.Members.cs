using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Training;

namespace UserInterface.Menus.Shared.Rooms
{
    /// <summary>
    /// The training menu's perk panel: five stat rows (their names and assigned points), the perk slots a star's
    /// points fill, and which row is focused.
    /// </summary>
    partial class PerkTypeTraining
    {
        public PerkStatTraining perkStatSpeed { get; } = new PerkStatTraining();
        public PerkStatTraining perkStatRun { get; } = new PerkStatTraining();
        public PerkStatTraining perkStatThrow { get; } = new PerkStatTraining();
        public PerkStatTraining perkStatHustle { get; } = new PerkStatTraining();
        public PerkStatTraining perkStatDurability { get; } = new PerkStatTraining();

        /// <summary>The stat rows in order.</summary>
        public List<PerkStatTraining> perkStatsAssins { get; private set; } = new List<PerkStatTraining>();

        /// <summary>The points assigned to each stat row.</summary>
        public IEnumerable<int> perkStatsAssigns { get; private set; } = Enumerable.Empty<int>();

        /// <summary>The perk slots, one for each star of points (a slot shows its perk picture).</summary>
        public List<PerkAssign> perksAssigns { get; } = Enumerable.Range(0, 6).Select(_ => new PerkAssign()).ToList();

        public Textfield maxLevel_txt { get; } = new Textfield();

        public NameLabel name_txt { get; } = new NameLabel();

        /// <summary>The perk panel's scrolling list on the right.</summary>
        public ScrollingList perkRight { get; } = new ScrollingList();

        /// <summary>Whether focusing is paused (the perk data is hidden).</summary>
        public bool pausedFocusedTyping { get; set; }

        /// <summary>The focused stat row (ManualIndexFocus: none).</summary>
        public int FocusedIndex { get; private set; } = AthleteTrainingPanel.ManualIndexFocus;

        public DB.Athlete.ID Athlete { get; private set; }

        public int TrainingPoints { get; private set; }

        public void CreateInternals()
        {
            perkStatsAssins = new List<PerkStatTraining> { perkStatSpeed, perkStatRun, perkStatThrow, perkStatHustle, perkStatDurability };
        }

        /// <summary>Batters train all the rows.</summary>
        public void SetBattersOnly()
        {
            for (int i = 0; i < perkStatsAssins.Count; i++)
                perkStatsAssins[i].visible = true;
        }

        /// <summary>Pitchers train only their stats' rows.</summary>
        public void SetPitchersOnly()
        {
            for (int i = 0; i < perkStatsAssins.Count; i++)
                perkStatsAssins[i].visible = i < AthleteTrainingCard.PitcherFrameNum;
        }

        public void SetLanguage()
        {
            perkStatSpeed.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.speed);
            perkStatRun.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.run);
            perkStatThrow.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.arm);
            perkStatHustle.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.hustle);
            perkStatDurability.name_txt.name_txt.text = Loc.GetFancyStatName(Enums.Stats.durability);
        }

        public void SetPerkStatAssins(IEnumerable<int> assigns)
        {
            perkStatsAssigns = assigns.ToList();
        }

        /// <summary>A tap on a stat row calls the handler.</summary>
        public void SetTouch(Action<object, TouchEventArgs> touched)
        {
            foreach (PerkStatTraining row in perkStatsAssins)
                row.TouchTap += (sender, e) => touched(sender, e);
        }

        public void SetTrainingPoints(DB.Athlete.ID athlete, int assignedPerkPoints)
        {
            Athlete = athlete;
            TrainingPoints = assignedPerkPoints;
        }

        public void focusOnRanking(int index)
        {
            FocusedIndex = index;
        }

        public class PerkAssign
        {
            /// <summary>The perk's picture (null: the personal perk, none).</summary>
            public Texture Image { get; private set; }

            public void SetAssign(Texture image)
            {
                Image = image;
            }
        }

        public class NameLabel
        {
            public TextAlign align { get; set; }
        }
    }
}
