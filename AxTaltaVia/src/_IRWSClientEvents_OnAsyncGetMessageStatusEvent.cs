/*
 * Keeps a single asyncID string from the constructor in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncGetMessageStatusEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncGetMessageStatusEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
