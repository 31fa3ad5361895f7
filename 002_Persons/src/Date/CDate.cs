/*
 * Calendar date from 1900 onward, held under a class invariant that every setter enforces: a
 * setter writes the new value, calls ClassInvariant, and on failure restores the old value and
 * throws ClassInvariantException. Constructors store their arguments without this check, while
 * Copy only accepts a source that passes it. Equality is by value, with ==, Equals, EqualValue and
 * GetHashCode all built on day, month and year.
 */
using System;
using MyExceptions;
using Any;

namespace Date
{
    public class CDate : CAny
    {
        private Int32 day_;
        private Int32 month_;
        private Int32 year_;

        /// <summary>
        /// The default date is 1.1.1900, the earliest date the invariant allows.
        /// </summary>
        public CDate() : this(1, 1, 1900) { }

        public CDate(Int32 da, Int32 mo, Int32 ye)
        {
            day_ = da;
            month_ = mo;
            year_ = ye;
        }

        public CDate(CDate date)
        {
            day_ = date.Day;
            month_ = date.Month;
            year_ = date.Year;
        }

        public override Boolean Copy(CAny o)
        {
            CDate d = o as CDate;
            if (ReferenceEquals(d, null)) return false;
            if (d.ClassInvariant())
                if (base.Copy(o))
                {
                    day_ = d.Day;
                    month_ = d.Month;
                    year_ = d.Year;
                    return true;
                }
                else
                    return false;
            else
                return false;

        }

        /// <summary>
        /// Only compares when o is a CDate; null or any other type gives false.
        /// </summary>
        public override Boolean EqualValue(CAny o)
        {
            if (!(o is CDate)) return false;
            CDate date = o as CDate;
            if (!ReferenceEquals(date, null) && this == date) return true;
            return false;

        }



        public override Boolean Equals(object o) { return this.EqualValue(o as CAny); }

        /// <summary>
        /// Equal dates give equal sums, but different dates may collide, e.g. 1.2.2000 and
        /// 2.1.2000.
        /// </summary>
        public override Int32 GetHashCode() { return Day.GetHashCode() + Month.GetHashCode() + Year.GetHashCode(); }

        public static Boolean operator ==(CDate d1, CDate d2) { return d1.Day == d2.Day && d1.Month == d2.Month && d1.Year == d2.Year; }
        public static Boolean operator !=(CDate d1, CDate d2) { return !(d1 == d2); }

        /// <summary>
        /// Because the whole date is rechecked, fields must be changed in a valid order: moving
        /// 31.1.2001 to 30.4.2001 fails if Month is set first, since 31.4 is rejected, so set Day
        /// to 30 first.
        /// </summary>
        public Int32 Day
        {
            get { return day_; }
            set
            {
                Int32 prior = day_;
                day_ = value;
                if (!ClassInvariant())
                {
                    day_ = prior;
                    throw new ClassInvariantException("Day not supported");
                }
            }
        }

        public Int32 Month
        {
            get { return month_; }
            set
            {
                Int32 prior = month_;
                month_ = value;
                if (!ClassInvariant())
                {
                    month_ = prior;
                    throw new ClassInvariantException("Month not supported");
                }
            }
        }

        public Int32 Year
        {
            get { return year_; }
            set
            {
                Int32 prior = year_;
                year_ = value;
                if (!ClassInvariant())
                {
                    year_ = prior;
                    throw new ClassInvariantException("Year not supported");
                }
            }
        }

        /// <summary>
        /// Days per month in a non-leap year, indexed by Month - 1.
        /// </summary>
        private Int32[] POSSIBLE = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        public override Boolean ClassInvariant()
        {
            if (Year < 1900 || Month < 1 || Month > 12)
                return false;
            // 29 February passes here, before the table lookup that would allow only 28 days.
            if (IsLeapYear() && Month == 2 && Day == 29)
                return true;
            if (Day < 1 || Day > POSSIBLE[Month - 1])
                return false;
            return true;
        }

        /// <summary>
        /// Gregorian rule: 2000 is leap (divisible by 400), 1900 is not (divisible by 100 but not
        /// by 400), 2004 is.
        /// </summary>
        private Boolean IsLeapYear()
        {
            if (Year % 400 == 0 )
                return true; 
            if (Year % 4 == 0 && Year % 100 != 0)
                return true; 
            return false;
        }

    }  // end CDate
}
