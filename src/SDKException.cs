/*
 * Exception type for SDK failures, with the usual four constructors: none, message, message with
 * inner exception, and the protected one that rebuilds it from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace FenvoVan.Core
{
    public class SDKException : Exception
    {
        public SDKException()
        {
        }

        public SDKException(string message)
            : base(message)
        {
        }

        public SDKException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected SDKException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
