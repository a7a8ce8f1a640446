/*
 * Wraps one asyncID string, set by the constructor and left publicly writable.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncGetPropertySizeEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncGetPropertySizeEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
