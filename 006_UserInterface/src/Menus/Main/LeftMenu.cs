/*
 * Moves the left menu between the top menu, the sub menus and an exit. Animate and AnimateStart
 * take the current section, the SubMenuData and a callback taking SubMenuData. The two exit
 * methods take a callback together with a menu Type and a parameter. Fields hold one callback of
 * each shape and the exit arguments. The private handlers take a MovieClip, the shape of the
 * animation callbacks used elsewhere in these menus. LeftMenuBackground offers the same four
 * public method names without callbacks.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Main
{
    public partial class LeftMenu : LeftMenuBase, IFastAccess
    {
        public bool Animating { get; private set; }
        public float SavedPosition { get; private set; }

        /// <summary>
        /// One callback per transition kind: menu-to-menu moves carry SubMenuData, exits carry the
        /// next menu's Type and a parameter.
        /// </summary>
        System.Action<SubMenuData> completeAction;
        System.Action<System.Type, object> completeExitAction;

        /// <summary>
        /// Same types as the type and param arguments of the exit methods and as the arguments
        /// completeExitAction accepts.
        /// </summary>
        System.Type nextMenuType;
        object param;

        SubMenuData subMenuData;
        /// <summary>
        /// A mutable field with a constant-style name, starting at 0.
        /// </summary>
        float SUB_MENU_OFFSET = 0;
        public LeftMenu()
        {
        }

        public void RemoveListeners()
        {

        }

        public void Animate(MainMenuSections currentSection, SubMenuData data, System.Action<SubMenuData> complete)
        {
        }

        public void AnimateStart(MainMenuSections currentSection, SubMenuData data, System.Action<SubMenuData> complete)
        {
        }

        public void GotoSubMenuExit(System.Action<System.Type, object> complete, System.Type type, object param)
        {
        }

        public void GotoTopMenuExit(System.Action<System.Type, object> complete, System.Type type, object param)
        {
        }

        /// <summary>
        /// Takes a MovieClip, matching the callback shape passed to PlayAnimation in
        /// CareerOptions.Hide.
        /// </summary>
        private void CompleteAnimation(MovieClip movie)
        {
        }

        private void CompleteExitAnimation(MovieClip movie)
        {
        }

        private void PrepareForAnimation(SubMenuData data, System.Action<SubMenuData> complete)
        {
        }

        private void GotoSubMenu(SubMenuData data, System.Action<SubMenuData> complete)
        {
        }

        private void GotoTopMenu(SubMenuData data, System.Action<SubMenuData> complete)
        {
        }

        private void GotoSubMenuStart(SubMenuData data, System.Action<SubMenuData> complete)
        {
        }

        private void GotoTopMenuStart(SubMenuData data, System.Action<SubMenuData> complete)
        {
        }
    }
}
