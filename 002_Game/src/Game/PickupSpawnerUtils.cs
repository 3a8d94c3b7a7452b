/*
 * Creates pickup objects under the world's "Pickups" root, naming each one with a suffix from a
 * shared static counter so that names differ.
 */
using System;
using Ixtarex.Engine;

namespace Game
{
    public class PickupSpawnerUtils
    {		
        private static int UniqueId = 0;
        public static int GetUniqueId()
        {
            // The pre-increment makes the first id 1; the counter is shared by every caller and
            // goes back to zero only through ResetUniqueIds.
            return ++UniqueId;
        }
        public static void ResetUniqueIds()
        {
            UniqueId = 0;
        }

        public static GameObject SpawnObject(string name, World world, Vector3 worldPosition)
        {			
            GameObject pickupRoot = world.Root.GetChildByName("Pickups");
            if(pickupRoot == null)
            {
                throw new Exception("Pickup root game object is not found.");
            }

            string pickupName = name + GetUniqueId();
            GameObject pickupGO = pickupRoot.AddGameObject(null, pickupName, worldPosition);
            pickupGO.CanSave = false;
            pickupGO.Locked = true;

            return pickupGO;
        }
    }
}
