/*
 * Declares a MovieClip subclass that holds a list of MovieClips, a completion callback taking a
 * Type, a stored menu Type and four frame-label strings for the start and end of showing and
 * hiding. Show and Hide both take a callback and a Type, which match the completeAction and
 * menuType fields.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Assets.Sounds;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using System;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared
{
    public partial class MenuAnimator : MovieClip
    {
        #region Private fields

        /// <summary>
        /// Readonly instance fields rather than const, and they pair each of show and hide with a
        /// start label and an end label.
        /// </summary>
        private readonly string SHOW_START = "show_start";
        private readonly string SHOW_END = "show_end";
        private readonly string HIDE_START = "hide_start";
        private readonly string HIDE_END = "hide_end";

        /// <summary>
        /// Clips are passed in one at a time through Add, which takes a single MovieClip.
        /// </summary>
        private List<MovieClip> clips;
        private Action<Type> completeAction;

        private Type menuType;

        #endregion

        public MenuAnimator()
        {
        }

        #region Public methods

        public void RemoveListeners()
        {
        }

        public void Add(MovieClip clip)
        {
        }

        public void SetToShowEndFrame(MovieClip clip)
        {
        }

        public void SetToHideEndFrame(MovieClip clip)
        {
        }

        public void SetToShowClip(MovieClip clip)
        {
        }

        public void SetToHideClip(MovieClip clip)
        {
        }

        public void Show(Action<Type> complete, Type type)
        {
        }

        public void Hide(Action<Type> complete, Type type)
        {
        }

        #endregion

        #region Utility

        /// <summary>
        /// Takes one MovieClip, the same argument shape the per-clip setter methods use.
        /// </summary>
        private void CompleteAnimation(MovieClip movie)
        {
        }

        #endregion
    }
}
