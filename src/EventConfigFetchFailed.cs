/*
 * Event for a failed config fetch, carrying a reason.
 */
namespace FenvoVan.Core
{
    public class EventConfigFetchFailed : SDKEvent, IEvent
    {
        /// <summary>
        /// Always overwritten by the sole constructor, so it equals the reason passed in.
        /// </summary>
        public string failMessage = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">失败的原因</param>
        public EventConfigFetchFailed(string message)
        {
            this.failMessage = message;
        }        
    }
}
