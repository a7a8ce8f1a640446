/*
 * Wraps one asyncID string, set by the constructor and left publicly writable.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncGetPropertyArrayEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncGetPropertyArrayEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
