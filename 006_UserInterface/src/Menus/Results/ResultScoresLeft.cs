/*
 * Subclass of ResultScores that declares no members, so all its fields and behavior come from the
 * base.
 */
using Ixtarex.Engine.UI.Flash;
using SharedComponents;
using Ixtarex.Engine.UI.Flash.Display;
using BridgeTypes;
using Ixtarex.Casper.Runtime;
using Ixtarex.Aspects;
using System.Numerics;
using Game;

namespace UserInterface.Menus.Results
{
    public class ResultScoresLeft : ResultScores, IFastAccess
    {
    }
}
