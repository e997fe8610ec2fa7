/*
 * Short string codes choosing gateway text encoding: cyr, lat or auto.
 */
namespace SmsP_Engine
{
    public static class GatewayEncoding
    {
        public const string EncodingCyr = "cyr";
        public const string EncodingLat = "lat";
        public const string EncodingAuto = "auto";
    }
}
