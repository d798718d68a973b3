using System;
using System.Collections.Generic;

namespace Delphi.Models.Types {
    /// <summary>
    /// The intervals a stat is kept and graphed in.
    /// </summary>
    public class TypeTimePeriod {
        public static readonly TypeTimePeriod Weekly = new TypeTimePeriod(1, "Weekly", 0);
        public static readonly TypeTimePeriod Monthly = new TypeTimePeriod(2, "Monthly", 1);
        public static readonly TypeTimePeriod Quarterly = new TypeTimePeriod(3, "Quarterly", 3);
        public static readonly TypeTimePeriod Yearly = new TypeTimePeriod(4, "Yearly", 12);

        private readonly int _months;

        private TypeTimePeriod(int id, string name, int months) {
            TypeTimePeriodID = id;
            PeriodName = name;
            _months = months;
        }

        public int TypeTimePeriodID { get; private set; }
        public string PeriodName { get; private set; }

        public static List<TypeTimePeriod> GetTypes() {
            return new List<TypeTimePeriod> { Weekly, Monthly, Quarterly, Yearly };
        }

        /// <summary>
        /// The first day of the interval that holds the week ending (the week ending itself for Weekly).
        /// </summary>
        public DateTime PeriodOf(DateTime weDate) {
            if (0 == _months) return weDate;
            int month = (weDate.Month - 1) / _months * _months + 1;
            return new DateTime(weDate.Year, month, 1);
        }
    }
}
