/*
 * Wraps one asyncID string, set by the constructor and left publicly writable.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncSetPropertyEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncSetPropertyEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
