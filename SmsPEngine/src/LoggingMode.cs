/*
 * Where logs are written, one file or a folder; File is zero.
 */
namespace SmsP_Engine
    {
    public enum LoggingMode
        {
        File = 0,
        Folder = 1
        }
    }
