/*
 * Event carrying an SDKErrorCode and an optional message.
 */
namespace FenvoVan.Core
{
    public class EventSDkError : SDKEvent, IEvent
    {
        public SDKErrorCode errorCode;
        /// <summary>
        /// Stays null when the code-only constructor is used, since that constructor never assigns
        /// it.
        /// </summary>
        public string errorMsg;
        
        // no errorMsg
        public EventSDkError(SDKErrorCode inErrorCode)
        {
            this.errorCode = inErrorCode;
        }
        
        public EventSDkError(SDKErrorCode inErrorCode, string inErrorMsg)
        {
            this.errorCode = inErrorCode;
            this.errorMsg = inErrorMsg;
        }
    }
}
