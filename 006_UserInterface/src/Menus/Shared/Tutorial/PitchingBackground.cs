/*
 * Holds the pitching tutorial's background texts, loader clip and an image reference. Every method
 * here has an empty body, so the SetLanguage and ShowStrikeText calls that PitchingTutorial makes
 * on it leave the display unchanged. SetBackground, RemoveImage and DoShowPitchTypeAndSpeed
 * likewise do nothing when called.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;


namespace UserInterface.Menus.Shared.Tutorial
{
    public class PitchingBackground : MovieClip, IFastAccess
    {
        public Textfield ballLeftText;
        public Textfield ballRightText;
        public Textfield strikeText;
        public Textfield pitchType;
        public Textfield pitchSpeed;
        public Textfield subPitcher;
        public MovieClip loader;
        Ixtarex.Casper.Display.Image image;
        static Dictionary<FastTokenKey, int> __FastAccessMap;

        public void SetLanguage()
        {
        }

        public void SetBackground(string path)
        {
        }

        public void RemoveImage()
        {
        }

        public void ShowStrikeText(bool active)
        {
        }

        public void DoShowPitchTypeAndSpeed(bool show)
        {
        }

        void SetPitchData(string name)
        {
        }

        void SetPitchSpeed(int min, int max)
        {
        }
    }
}
