/*
 * Contract for shared data that is set up against its parent component.
 */
using Ixtarex.Engine;

namespace Game.Components.Sim.Character.MovementStateMachiene
{
    public interface ISharedData
    {
        void Setup(Component parentComponent);
    }
}
