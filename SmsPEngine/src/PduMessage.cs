/*
 * Pairs one PDU hex string with its length in octets.
 */
namespace SmsP_Engine
{
    public class PduMessage
    {
        public int Length { get; set; }
        public string EncodedMessage { get; set; }
    }

}
