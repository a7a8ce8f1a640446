/*
 * Stores the asyncID passed to its constructor in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncGetPropertyPartArrayEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncGetPropertyPartArrayEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
