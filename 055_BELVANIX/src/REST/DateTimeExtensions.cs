using System;

namespace BELVANIX.REST
{
    internal static class DateTimeExtensions
    {
        /// <summary>
        /// Removes any precision greater than millisecond from the supplied DateTime
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static DateTime TruncateToMillisecondPrecision(this DateTime dateTime)
        {
            //Get the number of ticks in a single millisecond and convert to a long
            var ticksPerMillisecond = TimeSpan.FromMilliseconds(1).Ticks;

            //Subtract the remainder of the modulus from the original DateTime.
            return dateTime.AddTicks(-(dateTime.Ticks % ticksPerMillisecond));
        }
    }
}
