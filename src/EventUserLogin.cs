/*
 * Declares the login flow events: overall start, success and complete, plus start, success and
 * failure for the login request. Only the request failure carries data, an error code and a
 * message, both kept as strings.
 */
namespace FenvoVan.Core
{
    public class EventUserLoginComplete : SDKEvent, IEvent
    {
        public EventUserLoginComplete()
        {
        }
    }
    
    public class EventUserLoginRequestFailure : SDKEvent, IEvent
    {
        public string errorNum;
        public string errorMsg;
        
        /// <summary>
        /// Stores both strings unchanged; either may be null.
        /// </summary>
        public EventUserLoginRequestFailure(string inErrorNum, string inErrorMsg)
        {
            this.errorNum = inErrorNum;
            this.errorMsg = inErrorMsg;
        }
    }
    
    public class EventUserLoginRequestStart : SDKEvent, IEvent
    {
        public EventUserLoginRequestStart()
        {
        }
    }
    
    public class EventUserLoginRequestSuccess : SDKEvent, IEvent
    {
        public EventUserLoginRequestSuccess()
        {
        }
    }
    
    public class EventUserLoginStart : SDKEvent, IEvent
    {
        public EventUserLoginStart()
        {
        }
    }

    public class EventUserLoginSuccess : SDKEvent, IEvent
    {
        public EventUserLoginSuccess()
        {
        }
    }
}
