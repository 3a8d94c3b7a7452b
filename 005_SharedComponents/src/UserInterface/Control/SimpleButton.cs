using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Logs;
using System;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Class providing basic button functionality, responsive to mouse over, hold and press.
    /// </summary>
    public class SimpleButton : MovieClip
    {
        /// <summary>
        /// Function to expand the class
        /// </summary>
        public static Func<string, float, float, SimpleButton> GenerateInstance = (text, w, h) => new SimpleButton(text, w, h, (Action<object>)null);

        /// <summary>
        /// The text that is displayed 
        /// </summary>
        public Textfield tf;

        /// <summary>
        /// Generic object that is sent as an action parameter
        /// </summary>
        public object data;

        /// <summary>
        /// The function that is called on action
        /// </summary>
        public Action<object> action;

        /// <summary>
        /// Flag for enable/disable interacting with button
        /// </summary>
        public new bool Enabled;

        #region Public Functions

        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleButton()
        {
            // new SimpleButton() binds here and not to an overload with all-optional arguments. C#
            // prefers a candidate that needs no default values, so tf, data and action stay null.
            Log.Info(LogTag.UI, "SimpleButton constructor ");
        }

        /// <summary>
        /// Constructor with action
        /// </summary>
        /// <param name="text">The text that is displayed</param>
        /// <param name="data">Generic object that is sent as an action parameter</param>
        /// <param name="action">The function that is called on action</param>
        public SimpleButton(string text = null, object data = null, Action<object> action = null) : base()
        {
          
        }

        /// <summary>
        /// Constructor with action. Alternative
        /// </summary>
        /// <param name="text">The text that is displayed</param>
        /// <param name="action">The function that is called on action</param>
        /// <param name="data">Generic object that is sent as an action parameter</param>
        public SimpleButton(string text = null, Action<object> action = null, object data = null) : base()
        {
            
        }

        /// <summary>
        /// Constructor with width altering
        /// </summary>
        /// <param name="text">The text that is displayed</param>
        /// <param name="action">The function that is called on action</param>
        /// <param name="data">Generic object that is sent as an action parameter</param>
        public SimpleButton(string text, float w, float h, Action<object> action = null, object data = null) : base()
        {
          
        }

        /// <summary>
        /// Constructor with width altering. Alternative
        /// </summary>
        /// <param name="text">The text that is displayed</param>
        /// <param name="action">The function that is called on action</param>
        /// <param name="data">Generic object that is sent as an action parameter</param>
        public SimpleButton(string text, float w, float h, object data = null, Action<object> action = null) : base()
        {
         
        }

        /// <summary>
        /// Sets the displayed text
        /// </summary>
        /// <param name="text">The text that is displayed</param>
        /// <param name="adjust">False if the button should be bigger than the text</param>
        public void SetText(string text, bool adjust = false)
        {
        
        }

        /// <summary>
        /// Sets the displayed text based on a the input locId
        /// </summary>
        /// <param name="locId">The text that is displayed</param>
        /// <param name="adjust">False if the button should be bigger than the text</param>
        public void SetText(LocId locId, bool adjust = false)
        {
          
        }

        /// <summary>
        /// Sets the action and the generic object that is sent when tapping the button
        /// </summary>
        /// <param name="action">The function that is called on action</param>
        /// <param name="data">Generic object that is sent as an action parameter</param>
        public void SetInteraction(Action<object> action, object data)
        {
           
        }

        /// <summary>
        /// Calls the function and sends the data object as a parameter
        /// </summary>
        public virtual void PerformAction()
        {
          
        }
        #endregion


        #region Protected/Private Functions

        /// <summary>
        /// Init function
        /// </summary>
        /// <param name="text">The displayed text</param>
        /// <param name="w">The width of the button</param>
        /// <param name="h">The height of the button</param>
        /// <param name="data">Generic object that is sent as an action parameter</param>
        /// <param name="action">The function that is called on action</param>
        protected virtual void init(string text, float w, float h, object data, Action<object> action)
        {
           
        }

        /// <summary>
        /// Init function alternative
        /// </summary>
        /// <param name="text">The displayed text</param>
        /// <param name="data">Generic object that is sent as an action parameter</param>
        /// <param name="action">The function that is called on action</param>
        protected virtual void init(string text, object data, Action<object> action)
        {
          
        }

        /// <summary>
        /// Checks if the textfield exists and creates one if not
        /// </summary>
        private void validateTextfield()
        {
           
        }
        #endregion
    }
}
