/*
 * Computes the current fiscal year label from the UTC clock, with each year starting in October.
 */
using System;

namespace MyApi.Helpers
{
    public static class AnneeFiscaleHelper
    {
        public static string GetAnneeFiscaleEnCours()
        {
            var today = DateTime.UtcNow;
            // In November of year Y the label is Y-(Y+1); in March of Y it is (Y-1)-Y. The switch
            // happens at the October boundary in UTC, not local time.
            var startYear = today.Month >= 10 ? today.Year : today.Year - 1;
            var endYear = startYear + 1;
            return $"{startYear}-{endYear}";
        }
    }
}
