/*
 * Exception that BoolParser.Parse throws for a malformed expression and that Main catches to print
 * its message. Each constructor passes its arguments on to Exception.
 */
using System;

namespace TruthTable
{
    [Serializable]
    class ParseException : Exception
    {
        public ParseException()
        {
        }

        public ParseException(string message)
            : base(message)
        {
        }

        public ParseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ParseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
