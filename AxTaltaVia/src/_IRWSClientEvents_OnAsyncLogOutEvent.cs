/*
 * Carries the asyncID string from construction in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncLogOutEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncLogOutEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
