/*
 * Abstract exception that carries MessageButtons and MessageIcon values alongside the error, set
 * through the constructor or later through the properties; each subclass must supply its display
 * text through GetMessage.
 */
using System;
using braneTra.Common.Enumerations;

namespace braneTra.Common
{
    public abstract class ExceptionBase : Exception
    {
        MessageButtons _buttons;
        MessageIcon _icon;

        /// <summary>
        /// Leaves both values at their enum defaults, so subclasses using this constructor assign
        /// them afterwards.
        /// </summary>
        public ExceptionBase() { }

        public ExceptionBase(MessageButtons buttons, MessageIcon icon)
        {
            MessageButtons = buttons;
            MessageIcon = icon;
        }

        public MessageButtons MessageButtons
        {
            get { return _buttons; }
            set { _buttons = value; }
        }

        public MessageIcon MessageIcon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public abstract string GetMessage();
    }
}
