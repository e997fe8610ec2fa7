/*
 * Categories counted in statistics, from Received at zero through Generated.
 */
namespace SmsP_Engine
{
    public enum StatisticType
    {
        Received = 0,
        Sent = 1,
        Error = 2,
        BlackListed = 3,
        Generated = 4,
    }
}
