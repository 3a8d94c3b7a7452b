namespace UserInterface.Menus.Results
{
    partial class ResultMessages
    {
        /// <summary>
        /// The message's words are its art's text, whose id no file gives, so a language change has
        /// nothing here to set again: subscribing and unsubscribing keep no handler.
        /// </summary>
        public void SubscribeToLanguageChange()
        {
        }

        public void UnsubscribeToLanguageChange()
        {
        }
    }
}
