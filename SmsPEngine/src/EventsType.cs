/*
 * Holds the event name string used for gateway errors.
 */
namespace SmsP_Engine
{
    public static class EventsType
    {
        public static string GW_Error = "GW_ERROR";
    }
}
