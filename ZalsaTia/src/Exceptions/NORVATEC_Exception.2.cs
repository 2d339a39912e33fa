/*
 * Exception that carries its own message text and an Exception_Type severity, which defaults to
 * Exception_Type.ERROR when no type is given.
 */
using System;

namespace ZalsaTia.Exceptions
{
    public class NORVATEC_Exception : Exception
    {
        #region Public Properties

        /// <summary>
        /// Hides the base Exception.Message, so reading Message through a variable typed as
        /// Exception returns the base text, not msg.
        /// </summary>
        public string Message { get; set; }
        public Exception_Type ExceptionType { get; set; }

        #endregion

        #region Constructors

        public NORVATEC_Exception(string msg)
        {
            Message = msg;
            ExceptionType = Exception_Type.ERROR;
        }

        public NORVATEC_Exception(string msg, Exception_Type type)
        {
            Message = msg;
            ExceptionType = type;
        }

        #endregion
    }
}
