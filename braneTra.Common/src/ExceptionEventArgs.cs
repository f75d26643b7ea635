/*
 * Event arguments carrying an exception and a PostSharp FlowBehavior that handlers can change; the
 * constructor starts the behavior at FlowBehavior.Default.
 */
using System;
using PostSharp.Aspects;

namespace braneTra.Common
{
    public class ExceptionEventArgs : EventArgs
    {
        Exception _exception;
        FlowBehavior _reaction;

        public ExceptionEventArgs(Exception e)
        {
            Exception = e;
            Behavior = FlowBehavior.Default;
        }

        public Exception Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        public FlowBehavior Behavior
        {
            get { return _reaction; }
            set { _reaction = value; }
        }
    }
}
