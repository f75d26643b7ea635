/*
 * Exception with no message or data, recognised only by its type.
 */
using System;

namespace braneTra.Common
{
    public class TokenException : Exception
    {
        public TokenException() { }
    }
}
