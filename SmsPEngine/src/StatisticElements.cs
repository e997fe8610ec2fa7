/*
 * Short string keys naming statistic categories: sent, received, auto, user, GSM and gateway.
 */
using System;

namespace SmsP_Engine
{
    public static class StatisticElements
    {
        public const String Sent = "snt";
        public const String Receive = "rcv";
        public const String Auto = "auto";
        public const String User = "user";
        public const String GSM = "GSM";
        public const String GateWay = "GTW";
    }
}
