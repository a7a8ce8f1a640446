/*
 * Carries the asyncID string given at construction in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncGetPropertyEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncGetPropertyEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
