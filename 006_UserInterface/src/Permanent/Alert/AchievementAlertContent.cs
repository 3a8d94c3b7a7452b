/*
 * Body of the achievement alert, holding name and description text fields, a perk icon and a card
 * loader. Init forwards the database, perk and athlete id to the perk icon, so the icon field must
 * already be assigned when Init runs.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Casper.Geometry;
using Ixtarex.Engine.DB;
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Cards;
using UserInterface.Menus.Shared.Rooms;
using UserInterface.Tools;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Text;
using Database = DB.Database;

namespace UserInterface.Permanent.Alert
{
    public class AchievementAlertContent : MovieClipContainer, IFastAccess
    {
        public Textfield txtName;
        public Textfield txtDescription;

        public PerkIcon icon;
        public CardAssetResizableLoader loader;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// Called from the AchievementAlert constructor with the same four arguments that
        /// constructor received.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init(Database db, PerkTypes perk, Athlete.ID athleteId, AthleteCardBaseData data)
        {
            this.icon.Init(db, perk, athleteId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AchievementAlertContent()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
