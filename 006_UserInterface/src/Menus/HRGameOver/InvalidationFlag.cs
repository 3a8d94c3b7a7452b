/*
 * Names the one invalidation flag, RESET_FU_LOADER.
 */
namespace UserInterface.Menus.HRGameOver
{
    public enum InvalidationFlag
    {
        RESET_FU_LOADER,
    }
}
