/*
 * Tip button that shows localized text and, optionally, a dynamically loaded image above it, with
 * the text pushed down by an amount scaled from the image height. The loader clip advances one
 * frame when an image load starts and again when it finishes. The image object is created once and
 * reused for later paths, and RemoveImage hides it and clears the text.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Display;
using Ixtarex.Engine;
using Ixtarex.Engine.LocSys;
using SharedComponents.UserInterface;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Utils;
using UserInterface.Menus.Shared;
using Ixtarex.Casper.Interaction;
using SharedComponents.UserInterface.Control;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            public class TipsPanel : TabAudioButton
            {
                public delegate void TipSelectedDelegate(object obj);

                public Textfield text;

                public MovieClip loader;

                public Textfield buttonTitle;

                public MovieClip selected;

                private Image image;

                private float textYPosition;

                public event TipSelectedDelegate TipSelected;

                public void SelectTip(object obj)
                {
                    // Raises TipSelected with this panel only when the argument is a
                    // TouchEventArgs and a handler is attached.
                    if (AsFunctions.As<TouchEventArgs>(obj, true) != null && TipSelected != null)
                    {
                        TipSelected(this);
                    }
                }

                public TipsPanel() : base(TabAudioButton.AudioType.BUTTON)
                {
                }

                public override string State
                {
                    set
                    {
                        // An "out" state is ignored once the image has reached or passed its
                        // default frame, so rolling off does not rewind it; every other state goes
                        // to the base.
                        if (image != null && value == "out" && image.GetFrame("default") <= image.CurrentFrame)
                        {
                            return;
                        }
                        base.State = value;
                    }
                }

                public void SetText(LocId value)
                {
                    text.HtmlText = Language.GetString(value);

                    if (image != null)
                    {
                        // The image is also tweened toward the text id over 0.5 seconds with
                        // ease-out before the text is repositioned.
                        image.TweenToTarget(0.5f, value, null, 0, 35).Ease(MotionFactory.EaseOut).Execute();
                    }

                    SetTextPosition();
                }

                public void SetImage(string path)
                {
                    // The loader clip steps forward when a load starts, and the finish callback
                    // steps it forward again.
                    ++loader.CurrentFrame;

                    if (image == null)
                    {
                        // When loading finishes, the image is made fully transparent and the text
                        // moves down to clear it.
                        Image.ImageFinished imageFinished = (Image owner) =>
                        {
                            image.alpha = 0f;
                            ++loader.CurrentFrame;
                            SetTextPosition();
                        };

                        (image = new Image(Holder, true, "", null, null, false, imageFinished, null)).SetUseStageScale(false);
                    }

                    image.visible = true;
                    image.SetDynamicImgPath(path);
                }

                public void RemoveImage()
                {
                    SetText(LocId.NONE);

                    if (image != null)
                    {
                        image.visible = false;
                    }
                }

                private void SetTextPosition()
                {
                    if (image == null)
                    {
                        text.y = textYPosition;
                    }
                    else
                    {
                        // The offset is 30/265 of the image height plus 3, so a 265-high image
                        // moves the text down 33 and a 530-high image moves it down 63.
                        text.y = textYPosition + image.GetFirstChild().height * (30f / 265f) + 3f;
                    }
                }
            }
        }
    }
}
