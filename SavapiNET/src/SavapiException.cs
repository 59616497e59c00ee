/*
 * Exception that carries a native Status in Code; Message is "Status: <status>" or the given text
 * followed directly by it, so ("Init failed. ", Busy) gives "Init failed. Status: Busy".
 */
using System;

namespace SavapiNET
{
    public class SavapiException : Exception
    {
        private string message;

        public SavapiException(Status status)
        {
            Code = status;
            message = "Status: " + status;
        }

        public SavapiException(string message, Status status)
        {
            Code = status;
            this.message = message + "Status: " + status;
        }

        public override string Message
        {
            get { return message; }
        }

        public Status Code { get; set; }
    }
}
