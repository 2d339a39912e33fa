/*
 * Carries an editor message together with an Exception_Type severity; the one-argument constructor
 * marks it ERROR, and GameManager throws it with WARNING for load problems.
 */
using System;

namespace ZalsaTia.Exceptions
{
    public class NORVATEC_Exception : Exception
    {
        public string Message
        {
            get;
            set;
        }

        public Exception_Type ExceptionType
        {
            get;
            set;
        }

        public NORVATEC_Exception(string msg)
        {
            this.Message = msg;
            this.ExceptionType = Exception_Type.ERROR;
        }


        public NORVATEC_Exception(string msg, Exception_Type type)
        {
            this.Message = msg;
            this.ExceptionType = type;
        }

    }
}
