/*
 * Collects the results of several checks. IsValid stays true only while every check passes, and
 * the message of each failing check is appended, followed by "<br>".
 */
using DB;

namespace Game
{
    public class DatabaseValidation
    {
        private bool m_isValid = true;

        private string m_message;

        public bool IsValid
        {
            get
            {
                return m_isValid;
            }
            private set
            {
                m_isValid = value;
            }
        }

        public string Message
        {
            get
            {
                return m_message;
            }
            private set
            {
                m_message = value;
            }
        }

        public void AddValidation(bool isValid, string message)
        {
            IsValid = (IsValid && isValid);
            if (!isValid)
            {
                // Message starts as null, and null + string yields the string, so the first
                // failure gives "text<br>".
                Message = Message + message + "<br>";
            }
        }
    }
}
