using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class PitchingControllerButtonsBackground : MovieClip
    {
        public Textfield ballLeftTextPitching;
        public Textfield ballRightText;
        public Textfield strikeText;
        public Textfield pitchType;
        public Textfield pitchSpeed;
        public Textfield subPitcher;
        public MovieClip loader;
        private Image image;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingControllerButtonsBackground()
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage()
        {
            ballRightText.text = Utils.GetString(20226);
            strikeText.text = Utils.GetString(20225);
            subPitcher.text = Utils.GetString(20010);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBackground(string path)
        {
            loader.visible = true;
            image = new Image(path, true, 301, 1, 388);
            image.Loader(
                (e) =>
                {
                    addChild(image);
                    loader.visible = false;
                });
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveImage()
        {
            if (image != null)
            {
                image.Loader(Invokable.Combine(new Destroy<Image>(image)));
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void DoShowPitchTypeAndSpeed(bool show)
        {
            pitchType.visible = show;
            pitchSpeed.visible = show;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowStrikeText(bool active)
        {
            strikeText.visible = active;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPitchData(string name)
        {
            var type = Utils.GetString(20106);
            var typeName = "";
            if (type == "PITCH")
            {
                ballLeftTextPitching.text = Utils.GetString(20211);
            }
            if (type == "STATL")
            {
                ballLeftTextPitching.text = Utils.GetString(20241);
            }
            if (name == "FB")
            {
                typeName = Utils.GetString(20204);
                SetPitchSpeed(95, 101);
            }
            else if (name == "SB")
            {
                typeName = Utils.GetString(20221);
                SetPitchSpeed(87, 93);
            }
            else if (name == "CU")
            {
                typeName = Utils.GetString(20212);
                SetPitchSpeed(82, 92);
            }
            else if (name == "CHA")
            {
                typeName = Utils.GetString(20224);
                SetPitchSpeed(74, 85);
            }
            else if (name == "CH")
            {
                typeName = Utils.GetString(20205);
                SetPitchSpeed(83, 89);
            }
            else if (name == "SL")
            {
                typeName = Utils.GetString(20256);
                SetPitchSpeed(64, 76);
            }
            pitchType.text = typeName;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPitchSpeed(int min, int max)
        {
            pitchSpeed.text = min + " MPH | " + max + " MPH";
        }
#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case -1463253007:
					ballLeftTextPitching = (Textfield)value;
					return;
				case 969533083:
					ballRightText = (Textfield)value;
					return;
				case 89072530:
					strikeText = (Textfield)value;
					return;
				case -997948821:
					pitchType = (Textfield)value;
					return;
				case 1464255512:
					pitchSpeed = (Textfield)value;
					return;
				case 995650723:
					subPitcher = (Textfield)value;
					return;
				case -504318167:
					loader = (MovieClip)value;
					return;
			
			}
		}
#endif
	}
}
