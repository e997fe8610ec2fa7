/*
 * Route for sending a message: none, GSM or gateway, with None as zero.
 */
namespace SmsP_Engine
    {
    public enum SendMode
        {
        None = 0,
        GSM = 1,
        GateWay = 2
        }
    }
