/*
 * Base for the simulation objects in this namespace: it keeps a SharedObjectId and an ActionSim,
 * its virtual Init takes both, and Destroy is virtual too; SimField overrides Init.
 */
using System.Runtime.CompilerServices;


namespace Game
{
    public class SimObject
    {
        // Variables
        private SharedObjectId m_id;
        private ActionSim m_sim;

        // Accessors
        public SharedObjectId ObjectId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        public ActionSim Sim
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { }
        }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SimObject()
        { }

        // Object Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Init(ActionSim sim, SharedObjectId id)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Destroy()
        { }
    }
}
