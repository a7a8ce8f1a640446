/*
 * Stores the asyncID passed to its constructor in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncSendMessageEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncSendMessageEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
