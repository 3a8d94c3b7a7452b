/*
 * Declares a family of Hint subtypes that differ from Hint only by type name. The non-partial ones
 * add no members, so each behaves exactly like Hint. The partial ones can gain members from other
 * declarations of the same class.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine;


namespace UserInterface.Menus.Shared.Tutorial
{
    /// <summary>
    /// HintVelocity, HintFielding, HintPower and HintSpeed match attribute names used in the menu
    /// text classes.
    /// </summary>
    public class HintVelocity : Hint{}

    public class HintFielding : Hint{}

    public class SelectBattingOrder : Hint{}

    public class HintPower : Hint{}

    public class HintSpeed : Hint{}

    public class HintBatControl : Hint{}

    /// <summary>
    /// BuntBat and StealBase are the field types of buntBat and stealBase in both batting layouts.
    /// </summary>
    public class BuntBat : Hint{}

    public class StealBase : Hint{}

    public class FastestRunners : Hint{}

    public class AdvanceBunts : Hint{}

    public class StealHint : Hint{}

    public class BuntHit : Hint{}

    public partial class Chase : Hint{}

    public partial class HitTargets : Hint{}

    public partial class Swings : Hint{}

    public partial class SuperTarget : Hint{}

    public partial class Multiplier : Hint{}
}
