/*
 * Holds one asyncID string, given to the constructor, in a public writable field.
 */
namespace AxTaltaVia
{
    public class _IRWSClientEvents_OnAsyncLogInEvent
    {
        public string asyncID;

        public _IRWSClientEvents_OnAsyncLogInEvent(string asyncID)
        {
            this.asyncID = asyncID;
        }
    }
}
