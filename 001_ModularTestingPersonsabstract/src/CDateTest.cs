/*
 * Exercises CDate construction, property access, value equality, copying and invariant checks
 * across three fixtures. Each fixture rebuilds a valid date and an invalid one (day 31 in month 2)
 * in SetUp before every test, so a test that mutates or breaks a date never affects another. The
 * stress tests expect any setter that would produce an impossible day, month or leap-year
 * combination to throw ClassInvariantException. TestSetDay1999 also checks that a rejected set
 * leaves the old value in place.
 */
using System;
using NUnit.Framework;

using BaseTypes;
using Any;
using Date;
using Persons;
using MyExceptions;

namespace ModularTestingPersons_abstract
{
	[TestFixture]
	public class CDateTest1
	{
		private const int CORRECTDAY = 5;
		private const int CORRECTMONTH = 5;
		private const int CORRECTYEAR = 2000;
		private const int WRONGDAY = 31;
		private const int WRONGMONTH = 2;
		private const int WRONGYEAR = 2000;
		private CDate correctDate;
		private CDate wrongDate;

		[SetUp] public void Init()
		{
			correctDate = new CDate(CORRECTDAY, CORRECTMONTH, CORRECTYEAR);
			// The constructor is expected to store an impossible day/month pair without throwing,
			// since TestGetter reads 31 and 2 back; the invariant check is what flags it, as
			// TestClassInvariant asserts.
			wrongDate = new CDate(WRONGDAY, WRONGMONTH, WRONGYEAR);
		}

		[Test] public void TestGetter()
		{
			Assertion.Assert("getDay():", wrongDate.Day == WRONGDAY);
			Assertion.Assert("getDay():", wrongDate.Month == WRONGMONTH);
			Assertion.Assert("getDay():", wrongDate.Year == WRONGYEAR);
			Assertion.Assert("getDay():", correctDate.Day == CORRECTDAY);
			Assertion.Assert("getDay():", correctDate.Month == CORRECTMONTH);
			Assertion.Assert("getDay():", correctDate.Year == CORRECTYEAR);
		}

		[Test] public void TestEqualValue()
		{
			// The copy constructor's result must compare equal by ==, EqualValue and Equals, which
			// shows that == on CDate compares values rather than references.
			CDate date = new CDate(correctDate);

			Assertion.Assert("operator ==: true", correctDate == date);
			Assertion.Assert("operator !=: false", !(correctDate != date));
			Assertion.Assert("EqualValue: true", correctDate.EqualValue(date));
			Assertion.Assert("Equals: true", correctDate.Equals(date));
		}
	}

	[TestFixture]
	public class CDateTest2
	{
		private const int CORRECTDAY = 5;
		private const int CORRECTMONTH = 5;
		private const int CORRECTYEAR = 2000;
		private const int WRONGDAY = 31;
		private const int WRONGMONTH = 2;
		private const int WRONGYEAR = 2000;
		private CDate correctDate;
		private CDate wrongDate;

		[SetUp] public void Init()
		{
			correctDate = new CDate(CORRECTDAY, CORRECTMONTH, CORRECTYEAR);
			wrongDate = new CDate(WRONGDAY, WRONGMONTH, WRONGYEAR);
		}

		[Test] public void TestClassInvariant()
		{
			Assertion.Assert("correct date: class invariant", correctDate.ClassInvariant());
			Assertion.Assert("wrong date: class invariant", !wrongDate.ClassInvariant());
		}

		[Test] public void TestCopy()
		{
			// Copying from a date that breaks its invariant is expected to fail, while copying a
			// valid date into the invalid one succeeds; afterwards the two are value-equal but
			// still distinct objects.
			Assertion.Assert("failing copy", !correctDate.Copy(wrongDate));
			Assertion.Assert("working copy", wrongDate.Copy(correctDate));
			Assertion.Assert("both dates are equal", wrongDate == correctDate);
			Assertion.Assert("both dates are equal", !(wrongDate != correctDate));
			Assertion.Assert("both dates are not identical", !wrongDate.Equal(correctDate));
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetDay()
		{
			correctDate.Day = 32;
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetDay2()
		{
			correctDate.Day = 0;
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetMonth()
		{
			correctDate.Month = 13;
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetMonth2()
		{
			correctDate.Month = 0;
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressFebruary()
		{
			// Trace: wrongDate becomes day 29 of month 2 in a leap year, which is valid.
			// correctDate moves to day 29, then to month 2, which is still valid in the leap year,
			// and only the final switch to the non-leap year 1999 must throw.
			wrongDate.Day = 29;
			Assertion.Assert("getDay():", wrongDate.Day == 29);
			correctDate.Day = 29;
			correctDate.Month = 2;
			correctDate.Year = 1999;
		}

		[Test] public void TestSetDay1999()
		{
			// Days per month in a non-leap year, indexed by month minus one.
			int[] dms = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};

			correctDate.Year = 1999;
			correctDate.Day = 1;

			for (int i = 0; i < 12; i++)
			{
				Console.WriteLine("i = {0}", i);
				correctDate.Month = i+1;

				// For each month, one past the last day must be rejected; e.g. for i = 1 (month
				// 2), setting day 29 fails and the day must stay 1.
				try
				{
					correctDate.Day = dms[i]+1;
				}
				catch (Exception)
				{
					Assertion.Assert("day o.k. after crash", correctDate.ClassInvariant());
				}

				Assertion.Assert("day reset after crash", correctDate.Day == 1);

				correctDate.Day = dms[i];
				Assertion.Assert("day o.k./last day of month", correctDate.ClassInvariant());

				// Day 0 is likewise rejected and must leave the month's last day in place.
				try
				{
					correctDate.Day = 0;
				}
				catch (Exception)
				{
					Assertion.Assert("day o.k. after crash", correctDate.ClassInvariant());
				}

				Assertion.Assert("day reset after crash", correctDate.Day == dms[i]);

				correctDate.Day = 1;
				Assertion.Assert("day o.k./first day of month", correctDate.ClassInvariant());
			}
		}
	}

	[TestFixture]
	public class CDateTest3
	{
		private const int CORRECTDAY = 5;
		private const int CORRECTMONTH = 5;
		private const int CORRECTYEAR = 2000;
		private const int WRONGDAY = 31;
		private const int WRONGMONTH = 2;
		private const int WRONGYEAR = 2000;
		private CDate correctDate;
		private CDate wrongDate;

		[SetUp] public void Init()
		{
			correctDate = new CDate(CORRECTDAY, CORRECTMONTH, CORRECTYEAR);
			wrongDate = new CDate(WRONGDAY, WRONGMONTH, WRONGYEAR);
		}

		[Test] public void TestEqual()
		{
			Assertion.Assert("both objects should not be identical", !correctDate.Equal(wrongDate));
			Assertion.Assert("both objects should be identical", correctDate.Equal(correctDate));
		}

		[Test] public void TestEquals()
		{
			Assertion.Assert("both objects should not be equal", !correctDate.Equals(wrongDate));
			Assertion.Assert("both objects should be equal", correctDate.Equals(correctDate));
		}
	}
}
