using System;

namespace Delphi.Tools {
    public static class DateTools {
        // The range a company database's datetime column accepts.
        private static readonly DateTime MinStoreDate = new DateTime(1753, 1, 1);
        private static readonly DateTime MaxStoreDate = new DateTime(9999, 12, 31, 23, 59, 59);

        public static bool ValidateDateTime(DateTime date) {
            return date >= MinStoreDate && date <= MaxStoreDate;
        }

        /// <summary>
        /// The day of the first value at the time of day of the second.
        /// </summary>
        public static DateTime CombineDateTimes(DateTime date, DateTime time) {
            return date.Date + time.TimeOfDay;
        }
    }
}
