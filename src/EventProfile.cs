/*
 * Declares the profile lifecycle events: start, success and failure for creation and for fetching,
 * plus replaced, resolved and upload-success signals. Most carry no data; the get failure keeps an
 * error code and message as strings, while replaced and resolved each keep one flag.
 */
namespace FenvoVan.Core
{
    public class EventProfileCreateFailure : SDKEvent, IEvent
    {
        public EventProfileCreateFailure()
        {
        }
    }
    
    public class EventProfileCreateStart : SDKEvent, IEvent
    {
        public EventProfileCreateStart()
        {
        }
    }
    
    public class EventProfileCreateSuccess : SDKEvent, IEvent
    {
        public EventProfileCreateSuccess()
        {
        }
    }
    
    public class EventProfileGetFailure : SDKEvent, IEvent
    {
        /// <summary>
        /// Both error fields are strings, so a numeric code arrives as text and is stored unparsed.
        /// </summary>
        public string errorNum;
        public string errorMsg;
        public EventProfileGetFailure(string inErrorNum, string inErrorMsg)
        {
            this.errorNum = inErrorNum;
            this.errorMsg = inErrorMsg;
        }
    }
    
    public class EventProfileGetStart : SDKEvent, IEvent
    {
        public EventProfileGetStart()
        {
        }
    }
    
    public class EventProfileGetSuccess : SDKEvent, IEvent
    {
        public EventProfileGetSuccess()
        {
        }
    }
    
    public class EventProfileReplaced : SDKEvent, IEvent
    {
        public bool clear;
        /// <summary>
        /// The only constructor takes the flag, so every instance states it explicitly; there is no
        /// default.
        /// </summary>
        public EventProfileReplaced(bool inClear)
        {
            this.clear = inClear;
        }
    }
    
    public class EventProfileResolved : SDKEvent, IEvent
    {
        public bool userServer;
        public EventProfileResolved(bool inUserServer)
        {
            this.userServer = inUserServer;
        }
    }
    
    public class EventProfileUploadSuccess : SDKEvent, IEvent
    {
        public EventProfileUploadSuccess()
        {
        }
    }
}
