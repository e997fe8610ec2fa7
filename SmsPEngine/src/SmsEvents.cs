/*
 * Kinds of message event: received, generated or sent, with None as zero.
 */
namespace SmsP_Engine
    {
    public enum SmsEvents
        {
        None = 0,
        ReceivedSms = 1,
        GeneratedSms = 2,
        SentSms = 3
        }
    }
