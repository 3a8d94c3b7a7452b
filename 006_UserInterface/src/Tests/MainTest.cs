/*
 * Test menu built on MenuPlus that holds four directional MovieClip references and an AddButton.
 * It overrides the menu lifecycle hooks for show, hide, resize, language, stage entry and
 * disposal, and declares touch-tap, add-button and controller-input handlers, all with empty
 * bodies.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Gamepad;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using System;
using UserInterface.Core.Navigation;

namespace UserInterface.Tests
{
    public class MainTest : MenuPlus, IFastAccess
    {
        /// <summary>
        /// Static, so a single slot is shared by every MainTest object.
        /// </summary>
        public static MainTest instance;

        public MovieClip buttonRight;
        public MovieClip buttonLeft;
        public MovieClip buttonDown;
        public MovieClip buttonUp;
        public AddButton addButton;

        public MainTest()
        {
        }

        public override void Dispose()
        {
        }

        public override void SetLanguage()
        {
        }

        /// <summary>
        /// When no next menu is given, nextMenu is null; Show below takes the same null default for
        /// its previous menu.
        /// </summary>
        protected internal override void Hide(Type nextMenu = null)
        {
        }

        protected override void OnAddedToStage(object sender, EventArgs e)
        {
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
        }

        protected internal override void Show(Type previousMenu = null)
        {
        }

        void Stage_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        void AddNewButton()
        {
        }

        void HandleControllerInput(InputSource data)
        {
        }
    }
}
