/*
 * Manages save slots through a static Instance: deleting or resetting a slot's progress with an
 * int callback, choosing the current save, and setting the current gender. ActiveSaveData holds a
 * SaveInProgress flag, and both it and Instance start null.
 */
using System;

namespace UserInterface.Menus.Shared.Floats
{
    public class StatusManager
    {
        public void DeleteGameProgress(int slotIndex, bool loggedIn, Action<int> onSaveSlotDeleted)
        {
        }

        public void ResetGameProgress(int slotIndex, bool loggedIn, Action<int> onSaveSlotDeleted)
        {
        }

        public void SetCurrentGender(object gender)
        {
        }

        /// <summary>
        /// Overload choice follows argument count: SetCurrentSave(2) binds here, with int converted
        /// to int?, while SetCurrentSave(2, true) binds to the (int, bool) form.
        /// </summary>
        public void SetCurrentSave(int? slot)
        {
        }

        public void SetCurrentSave(int index, bool value1)
        {
        }

        public StatusManager.ActiveSaveDataData ActiveSaveData { get; set; }

        public int CurrentSaveSlot { get; set; }

        public static StatusManager Instance { get; set; }

        public class ActiveSaveDataData
        {
            public bool SaveInProgress { get; set; }
        }
    }
}
