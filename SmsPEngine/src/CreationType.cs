/*
 * Origin of an item: None, User or Auto, with None as zero.
 */
namespace SmsP_Engine
    {
    public enum CreationType
        {
        None = 0,
        User = 1,
        Auto = 2,
        }
    }
