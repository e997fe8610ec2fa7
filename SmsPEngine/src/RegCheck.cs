/*
 * Two static holders of a parameter name and value, one named SMSPEngine and the other SMSP.
 */
namespace SmsP_Engine
{
    public static class Pclass
    {
        public static string ParamName = "SMSPEngine";
        public static string ParamValue = "<param-value>";
    }

    public static class PAKclass
    {
        public static string ParamName = "SMSP";
        public static string ParamValue = "<param-value>";
    }
}
