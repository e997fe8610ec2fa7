/*
 * How an item was generated: by user, by default or by command.
 */
namespace SmsP_Engine
    {
    public enum GenerateType
        {
        ByUser = 0,
        ByDefualt = 1,
        ByCommand = 2
        }
    }
