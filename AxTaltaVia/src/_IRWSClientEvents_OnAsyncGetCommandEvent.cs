/*
 * Stores the asyncID passed to its constructor in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncGetCommandEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncGetCommandEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
