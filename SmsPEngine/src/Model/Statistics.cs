/*
 * Sums event counts per StatisticType for the process under one shared lock; SetEvent adds to a
 * total and GetCount reads it, giving 0 if never set.
 */
using System.Collections.Generic;

namespace SmsP_Engine.Model
{
    /// <summary>
    /// Counters of the events written to the process log in this session.
    /// </summary>
    public static class Statistics
    {
        private static readonly Dictionary<StatisticType, int> Counters = new Dictionary<StatisticType, int>();

        public static void SetEvent(StatisticType statisticType, int count)
        {
            lock (Counters)
            {
                // The nested lock is re-entrant, so calling GetCount here does not block.
                Counters[statisticType] = GetCount(statisticType) + count;
            }
        }

        public static int GetCount(StatisticType statisticType)
        {
            lock (Counters)
            {
                int count;
                Counters.TryGetValue(statisticType, out count);
                return count;
            }
        }
    }
}
