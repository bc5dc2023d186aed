/*
 * Empty event type; the type itself is the whole message.
 */
namespace FenvoVan.Core
{    
    /// <summary>
    /// 更新了玩家的存档
    /// </summary>
    public class EventUpdateStorageCommon : SDKEvent, IEvent
    {
        public EventUpdateStorageCommon ()
        {
        }
    }
}
