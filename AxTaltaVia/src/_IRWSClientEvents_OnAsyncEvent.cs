/*
 * Holds one asyncID string, given to the constructor, in a public writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
