using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Logs;
using System;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Class providing a checkbox element with storable state
    /// </summary>
    public class SimpleCheckBox : MovieClip
    {
        /// <summary>
        /// Function to expand the class
        /// </summary>
        public static Func<string, string, float, float, SimpleCheckBox> GenerateInstance = (selectedText, unselectedText, w, h) => new SimpleCheckBox(selectedText, unselectedText, w, h);

        /// <summary>
        /// Title for the checked state
        /// </summary>
        public MovieClip selectedClip;

        /// <summary>
        /// Title for the checked state
        /// </summary>
        public Textfield selectedLabel;

        /// <summary>
        /// Title for the unchecked state
        /// </summary>
        public MovieClip unselectedClip;

        /// <summary>
        /// Title for the unchecked state
        /// </summary>
        public Textfield unselectedLabel;

        /// <summary>
        /// Generic object stored by the checkbox
        /// </summary>
        public object data;

        /// <summary>
        /// Local flag for checking the current state
        /// </summary>
        bool selected = false;

        #region Public Functions
        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleCheckBox() : base()
        {
            // The four-argument constructor does not chain to this one. So this line is logged
            // only for parameterless creation, and GenerateInstance never takes this path.
            Log.Info(LogTag.UI, "SimpleCheckBox constructor ");
        }

        /// <summary>
        /// Constructor with initial texts and sizes
        /// </summary>
        /// <param name="selectedText">Title for the checked state</param>
        /// <param name="unselectedText">Title for the unchecked state</param>
        /// <param name="w">The width of the element</param>
        /// <param name="h">The height of the element</param>
        public SimpleCheckBox(string selectedText, string unselectedText, float w, float h)
        {
        }

        /// <summary>
        /// Setter for both states' text
        /// </summary>
        /// <param name="text">Same text for both selected and unselected</param>
        public void SetBothLabels(string text)
        {
        }

        /// <summary>
        /// Setter for the selected state
        /// </summary>
        /// <param name="text">Title for the checked state</param>
        public void SetSelectedText(string text)
        {
        
        }

        /// <summary>
        /// Setter for the unselected state
        /// </summary>
        /// <param name="text">Title for the unchecked state</param>
        public void SetUnselectedText(string text)
        {
          
        }

        /// <summary>
        /// Setter for the local flag
        /// </summary>
        public bool Selected
        {
            // Selected has no getter. Outside code can set the state but cannot read it back
            // through this property, and the field behind it starts false.
            set
            {
            }
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Init function setting the input callbacks and layout
        /// </summary>
        private void init()
        {
      
        }

        /// <summary>
        /// Starts input processing
        /// </summary>
        private void CheckBox_AddedToStage(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// Stops input processing
        /// </summary>
        private void CheckBox_RemovedFromStage(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// Reaction to button press
        /// </summary>
        private void CheckBox_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        
        }
        #endregion
    }
}
