/*
 * Check box clip with background, title and tick children; Gift moves it between labelled frames.
 */
namespace UserInterface.Menus.Gift
{
    using System.Runtime.CompilerServices;
    using Ixtarex.Engine.UI.Flash.Display;
    using Ixtarex.Aspects;

    [FastAccess]
    public class CheckBox : MovieClip
    {
        public MovieClip back;
        public CheckBoxTitle title;
        public MovieClip tick;
    }
}
