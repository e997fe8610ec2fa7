/*
 * Byte-sized application kind, with All as the zero default.
 */
namespace SmsP_Engine
    {
    public enum AppType:byte
        {
        All=0,
        SmsSender=1,
        SmsPerformer = 2
        }
    }
