/*
 * Defines string constants: the answer-type keywords NONE, TEXT, FILE, FOLDER and STOREDPROCEDURE,
 * plus the AllCommands marker.
 */
namespace SmsP_Processor
{
    public static class Constants
    {
        public const string WordNone = "NONE";
        public const string WordText = "TEXT";
        public const string WordFile = "FILE";
        public const string WordFolder = "FOLDER";
        public const string WordStoredProcedure = "STOREDPROCEDURE";
        public const string AllCommands = "#*#";
    }
}
