/*
 * Keeps a single asyncID string from the constructor in a public, writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncSetPropertyArrayEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncSetPropertyArrayEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
