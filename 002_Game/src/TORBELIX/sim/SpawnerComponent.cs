/*
 * Base for location components that spawn one child object: the component spawns when it starts, a
 * subclass creates the child through SpawnObject, and destroying the component destroys whichever
 * child is still tracked.
 */
using DBGame;
using Ixtarex.Engine;
using Ixtarex.Templates;

namespace TORBELIX.sim
{
    public abstract class SpawnerComponent : SimLocationComponent
    {
        protected GameObject spawnedObject;


        public abstract void Spawn();

        public override void OnStart()
        {
            Spawn();
        }

        protected override void OnDestroy()
        {
            DespawnObject();
        }

        protected GameObject SpawnObject()
        {
            // Each call overwrites the tracked reference, so DespawnObject only destroys the most
            // recent child.
            spawnedObject = this.GameObject.AddGameObject();
            spawnedObject.CanSave = false;
            spawnedObject.Locked = true;

            return spawnedObject;
        }

        protected void DespawnObject()
        {
            if (spawnedObject != null)
            {
                spawnedObject.Destroy();
                // Clearing the field makes a repeated call do nothing.
                spawnedObject = null;
            }
        }
    }
}
