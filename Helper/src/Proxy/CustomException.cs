/*
 * Exception type carrying only a message, handed unchanged to the base Exception.
 */
using System;

namespace Helper.Proxy
{
    public class CustomException : Exception
    {
        public CustomException(string message) : base(message)
        {

        }
    }
}
