/*
 * Supplies a shared, rising message reference for each PDU.
 */
namespace SmsP_Engine
{
    public static class ReferenceHelper
    {
        static byte _messageReference = 0;
        public static byte messageReference()
        {
            // The first call returns 1.
            _messageReference++;
            return _messageReference;
        }
    }

}
