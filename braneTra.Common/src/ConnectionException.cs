/*
 * An exception whose Message and GetMessage both return the caller's text rather than the base
 * message, with dialog buttons and icon set on the inherited properties.
 */
using braneTra.Common.Enumerations;

namespace braneTra.Common
{
    public class ConnectionException : ExceptionBase
    {
        string ErrorMessage;

        public ConnectionException(string message, MessageButtons buttons, MessageIcon icon)
        {
            MessageButtons = buttons;
            MessageIcon = icon;
            ErrorMessage = message;
        }

        public override string Message
        {
            get { return ErrorMessage; }
        }

        public override string GetMessage()
        {
            return ErrorMessage;
        }
    }
}
