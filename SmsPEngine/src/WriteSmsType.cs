/*
 * Kind of message being written: received, sent or generated.
 */
namespace SmsP_Engine
    {
    public enum WriteSmsType
        {
        Recieved = 0,
        Sent = 1,
        Generated = 2
        }
    }
