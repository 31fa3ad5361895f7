/*
 * Tests CEmployee in the same way as the person and date fixtures: a fully populated employee is
 * expected to satisfy its invariant, and a default-constructed one is not. Each fixture builds
 * both in SetUp before every test, so the stress tests that push salary or vacation negative and
 * expect ClassInvariantException leave no trace for later tests. The last fixture checks that the
 * person fields passed to the eight-argument constructor read back unchanged.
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
	public class CEmployeeTest1
	{
		private CEmployee correctEmployee;
		private CEmployee wrongEmployee;

		[SetUp] public void Init()
		{
			// The arguments run first name, name, address, sex and birthday, then employee ID,
			// salary and vacation days, matching the order in which the getter tests read them
			// back.
			correctEmployee = new CEmployee("John Q.", "Public", "Publicity", TSex.MALE, new CDate(5, 6, 1985), "X123", 5000.0f, 30);
			// Default employee: empty ID, zero salary and zero vacation plus the default person
			// fields; this state is expected to break the invariant.
			wrongEmployee = new CEmployee();
		}

		[Test] public void TestGetter()
		{
			Assertion.Assert("getEmployeeID():", wrongEmployee.EmployeeID == "");
			Assertion.Assert("getSalary():", wrongEmployee.Salary == 0.0f);
			Assertion.Assert("getVacation():", wrongEmployee.Vacation == 0);
			Assertion.Assert("getEmployeeID():", correctEmployee.EmployeeID == "X123");
			Assertion.Assert("getSalary():", correctEmployee.Salary == 5000.0f);
			Assertion.Assert("getVacation():", correctEmployee.Vacation == 30);
		}

		[Test] public void TestEqualValue()
		{
			// The copy constructor must yield an object that is equal by ==, !=, EqualValue and
			// Equals.
			CEmployee employee = new CEmployee(correctEmployee);

			Assertion.Assert("operator ==: true", correctEmployee == employee);
			Assertion.Assert("operator !=: false", !(correctEmployee != employee));
			Assertion.Assert("EqualValue: true", correctEmployee.EqualValue(employee));
			Assertion.Assert("Equals: true", correctEmployee.Equals(employee));
		}
	}

	[TestFixture]
	public class CEmployeeTest2
	{
		private CEmployee correctEmployee;
		private CEmployee wrongEmployee;

		[SetUp] public void Init()
		{
			correctEmployee = new CEmployee("John Q.", "Public", "Publicity", TSex.MALE, new CDate(5, 6, 1985), "X123", 5000.0f, 30);
			wrongEmployee = new CEmployee();
		}

		[Test] public void TestClassInvariant()
		{
			Assertion.Assert("correct employee: class invariant", correctEmployee.ClassInvariant());
			Assertion.Assert("wrong employee: class invariant", !wrongEmployee.ClassInvariant());
		}

		[Test] public void TestCopy()
		{
			// A copy from the invalid default employee is expected to be refused. Copying the
			// valid one into it succeeds and makes the two value-equal, while they stay distinct
			// references.
			Assertion.Assert("failing copy", !correctEmployee.Copy(wrongEmployee));
			Assertion.Assert("working copy", wrongEmployee.Copy(correctEmployee));
			Assertion.Assert("both employees are equal", wrongEmployee == correctEmployee);
			Assertion.Assert("both employees are equal", !(wrongEmployee != correctEmployee));
			Assertion.Assert("both employees are not identical", !wrongEmployee.Equal(correctEmployee));
		}

		/// <summary>
		/// A negative salary or vacation count must throw rather than be stored.
		/// </summary>
		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetSalary()
		{
			correctEmployee.Salary = -1.0f;
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetVacation()
		{
			correctEmployee.Vacation = -1;
		}
	}

	[TestFixture]
	public class CEmployeeTest3
	{
		private CEmployee correctEmployee;
		private CEmployee wrongEmployee;

		[SetUp] public void Init()
		{
			correctEmployee = new CEmployee("John Q.", "Public", "Publicity", TSex.MALE, new CDate(5, 6, 1985), "X123", 5000.0f, 30);
			wrongEmployee = new CEmployee();
		}

		[Test] public void TestEqual()
		{
			Assertion.Assert("both objects should not be identical", !correctEmployee.Equal(wrongEmployee));
			Assertion.Assert("both objects should be identical", correctEmployee.Equal(correctEmployee));
		}

		[Test] public void TestEquals()
		{
			Assertion.Assert("both objects should not be equal", !correctEmployee.Equals(wrongEmployee));
			Assertion.Assert("both objects should be equal", correctEmployee.Equals(correctEmployee));
		}

		[Test] public void TestPersonGetter()
		{
			Assertion.Assert("getFirstName():", wrongEmployee.FirstName == "");
			Assertion.Assert("getName():", wrongEmployee.Name == "");
			Assertion.Assert("getAddress():", wrongEmployee.Address == "");
			Assertion.Assert("getSex():", wrongEmployee.Sex == TSex.MALE);
			// Relies on == comparing dates by value, since the right-hand CDate is a fresh object.
			Assertion.Assert("getBirthday():", wrongEmployee.Birthday == new CDate(1, 1, 1900));
			Assertion.Assert("getFirstName():", correctEmployee.FirstName == "John Q.");
			Assertion.Assert("getName():", correctEmployee.Name == "Public");
			Assertion.Assert("getAddress():", correctEmployee.Address == "Publicity");
			Assertion.Assert("getSex():", correctEmployee.Sex == TSex.MALE);
			Assertion.Assert("getBirthday():", correctEmployee.Birthday == new CDate(5, 6, 1985));
		}
	}
}
