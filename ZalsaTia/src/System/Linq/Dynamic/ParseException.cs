/*
 * A parse error that carries the character index where it occurred.
 */
namespace System.Linq.Dynamic
{
    public sealed class ParseException : Exception
    {
        private int position;

        public ParseException(string message, int position)
            : base(message)
        {
            this.position = position;
        }

        public int Position
        {
            get { return position; }
        }
        /// <summary>
        /// Gives only the message and the index, e.g. "Syntax error (at index 7)", with no stack
        /// trace.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} (at index {1})", Message, position);
        }
    }
}
