/*
 * A Menu that loads its view from a path and shows a message with a button. ShowPopUp creates the
 * pop-up, sets its Uri and a loader listener whose completion runs Init, adds it to the container
 * and then starts InitView. Init hooks the button tap and lays the view out for the screen. The
 * background, button and message fields are filled by SetFastValue, keyed by token, and a tap on
 * the button pulls from PopUpStack.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Flash;
using Ixtarex.Logs;
using Object = System.Object;

namespace SharedComponents.UserInterface.PopUp
{
    public partial class PopUp : Menu, IFastAccess
    {
        #region Public properties

        public MenuStack PopUpStack { get; private set; }
        public Sprite message;
        public Sprite button;
        public Sprite background;
        #endregion

        #region Constructor

        public PopUp()
        {
            FastAccess.Access(this);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Show a pop up menu
        /// </summary>
        /// <param name="container">Container where to display</param>
        /// <param name="path"></param>
        public static void ShowPopUp(DisplayObjectContainer container, string path, MenuStack stack = null, PopUpData data = null)
        {
            // Without a stack, PopUpStack stays null, and tapping the button does
            // nothing; pass a stack whenever the button must close the pop-up.
            var popup = new PopUp();
            if (stack != null)
                popup.PopUpStack = stack;
            popup.Uri = path;
            popup.loaderListener = new AnimationListener();
            // The completion callback is set before the view loads, so Init runs once loading
            // completes.
            popup.loaderListener.OnComplete = new Tween.CompleteDelegate(popup.Init);
            popup.TweenAll(new Tween.Args(popup));
            
            // When data is given, the added child's InstanceName takes data.Name.
            if (data != null)
                container.AddChild(popup).InstanceName = data.Name;
            else
                container.AddChild(popup);
            popup.InitView(popup.loaderListener);

        }
        
        public override void SetLanguage()
        {
        }
        #endregion

        #region Protected Methods 

        protected override void Show(Type previousMenu = null)
        {
            base.Show(previousMenu);
            // Lays the view out for the current screen size with zero size differences, since no
            // resize event comes before showing.
            StageResized(Ixtarex.Engine.Application.instance.ScreenWidth, Ixtarex.Engine.Application.instance.ScreenHeight, 0.0f, 0.0f);
            start();
        }
        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            base.Resize(width, height, widthDifference, heightDifference);
            
            // The layout is redone on every resize, after the base menu has handled it.
            StageResized(width, height, widthDifference, heightDifference);
        }
        #endregion

        #region Private Methods

        private void Init(object param)
        {
            // button is read here, so its fast-access value must already be set when loading
            // completes.
            button.TouchTap += Button_TouchTap;
            
            Resize( Ixtarex.Engine.Application.instance.ScreenWidth, Ixtarex.Engine.Application.instance.ScreenHeight, 0.0f, 0.0f);
        }
        
        private void Button_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            if (PopUpStack != null)
                PopUpStack.Pull();
        }
        #endregion

        #region IFastAcess

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level == 1)
            {
                switch (token)
                {
                    // Each token fills one field; a value that is not a Sprite leaves that field
                    // null.
                    case FastAccessID.MainGroup_PopUp_Bg_Instance:
                        background = value as Sprite;
                        break;
                    case FastAccessID.MainGroup_PopUp_Button_Instance:
                        button = value as Sprite;
                        break;
                    case FastAccessID.MainGroup_PopUp_Message_Instance:
                        message = value as Sprite;
                        break;
                    #region auto added from FastAccessIDTokens


                    #endregion
                }
            }
        }
        #endregion
    }
}
