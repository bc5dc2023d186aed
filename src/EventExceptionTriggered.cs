/*
 * Event wrapping a caught exception with an optional depth and protocol string.
 */
using System;

namespace FenvoVan.Core
{
    public class EventExceptionTriggered : SDKEvent, IEvent
    {
        public Exception exception;
        public int depth = 0;
        
        public string protocol = null;
        /// <summary>
        /// Omitted arguments leave depth at 0 and protocol at null.
        /// </summary>
        public EventExceptionTriggered(Exception inException, int inDepth = 0, string inProtocol = null)
        {
            this.exception = inException;
            this.depth = inDepth;
            this.protocol = inProtocol;
        }
    }
}
