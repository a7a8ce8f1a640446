/*
 * Keeps a single asyncID string from the constructor in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncGetPropertyPartEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncGetPropertyPartEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
