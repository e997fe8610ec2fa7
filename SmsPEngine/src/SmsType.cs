/*
 * Byte-sized message state: received, sent or replied, with None as zero.
 */
namespace SmsP_Engine
    {
    public enum SmsType : byte
        {
        None = 0,
        Recieved = 1,
        Sent = 2,
        Replied = 3
        }
    }
