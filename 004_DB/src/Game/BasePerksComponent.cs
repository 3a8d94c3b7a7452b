/*
 * Abstract contract for perk effects. Derived components answer per athlete, with a localUser
 * flag, whether a perk is active and how stamina, single values and value lists are changed by
 * perk modifier types, and they decide random event outcomes. m_updateHUDCallback is a protected
 * slot that takes an athlete id and a flag.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Templates;
using Ixtarex.Aspects;

using Ixtarex.Engine;

namespace Game
{
    public abstract class BasePerksComponent : Component
    {
        #region Parameters

        [FastAccess]protected Action<DB.Athlete.ID, bool> m_updateHUDCallback;
        #endregion
        #region Methods

        [FastAccess]public abstract bool HasActivePerk(DB.Athlete.ID athlete, bool localUser);

        [FastAccess]public abstract int GetPitcherStaminaValue(DB.Athlete.ID athlete, int stamina, int maxStamina, bool localUser);

        [FastAccess]public abstract float GetModifiedValue(DB.Athlete.ID athlete, float value, DB.PerkModifierTypes modifierType, bool localUser);

        [FastAccess]public abstract List<float> GetModifiedValues(DB.Athlete.ID athlete, List<float> values, List<DB.PerkModifierTypes> modifierTypes, bool localUser);

        [FastAccess]public abstract bool GetRandomEventResult(DB.Athlete.ID athlete, DB.PerkModifierTypes modifierType, bool localUser);
        #endregion
    }
}
