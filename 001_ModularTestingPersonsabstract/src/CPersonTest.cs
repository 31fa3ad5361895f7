/*
 * Tests CPerson construction, getters, equality, copying and invariant enforcement in three
 * fixtures, each of which rebuilds a valid person and a default one in SetUp before every test.
 * The default person has empty strings and is expected to fail its invariant. Setting any of the
 * three string properties to an empty string on a valid person must throw ClassInvariantException.
 * The last test also requires that a CPerson and a CEmployee with identical person fields never
 * count as equal, in either direction.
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
	public class CPersonTest1
	{
		private CPerson correctPerson;
		private CPerson wrongPerson;

		[SetUp] public void Init()
		{
			correctPerson = new CPerson("John Q.", "Public", "Publicity", TSex.MALE, new CDate(5, 6, 1985));
			// Default person: empty first name, name and address, sex MALE, and a birthday built
			// from (1, 1, 1900), as TestGetter asserts.
			wrongPerson = new CPerson();
		}

		[Test] public void TestGetter()
		{
			Assertion.Assert("getFirstName():", wrongPerson.FirstName == "");
			Assertion.Assert("getName():", wrongPerson.Name == "");
			Assertion.Assert("getAddress():", wrongPerson.Address == "");
			Assertion.Assert("getSex():", wrongPerson.Sex == TSex.MALE);
			Assertion.Assert("getBirthday():", wrongPerson.Birthday == new CDate(1, 1, 1900));
			Assertion.Assert("getFirstName():", correctPerson.FirstName == "John Q.");
			Assertion.Assert("getName():", correctPerson.Name == "Public");
			Assertion.Assert("getAddress():", correctPerson.Address == "Publicity");
			Assertion.Assert("getSex():", correctPerson.Sex == TSex.MALE);
			Assertion.Assert("getBirthday():", correctPerson.Birthday == new CDate(5, 6, 1985));
		}

		[Test] public void TestEqualValue()
		{
			// The copy constructor's result must match by ==, !=, EqualValue and Equals.
			CPerson person = new CPerson(correctPerson);

			Assertion.Assert("operator ==: true", correctPerson == person);
			Assertion.Assert("operator !=: false", !(correctPerson != person));
			Assertion.Assert("EqualValue: true", correctPerson.EqualValue(person));
			Assertion.Assert("Equals: true", correctPerson.Equals(person));
		}
	}

	[TestFixture]
	public class CPersonTest2
	{
		private CPerson correctPerson;
		private CPerson wrongPerson;

		[SetUp] public void Init()
		{
			correctPerson = new CPerson("John Q.", "Public", "Publicity", TSex.MALE, new CDate(5, 6, 1985));
			wrongPerson = new CPerson();
		}

		[Test] public void TestClassInvariant()
		{
			Assertion.Assert("correct person: class invariant", correctPerson.ClassInvariant());
			Assertion.Assert("wrong person: class invariant", !wrongPerson.ClassInvariant());
		}

		[Test] public void TestCopy()
		{
			// Copy refuses an invalid source but accepts a valid one; afterwards == holds while
			// Equal, which checks identity, does not.
			Assertion.Assert("failing copy", !correctPerson.Copy(wrongPerson));
			Assertion.Assert("working copy", wrongPerson.Copy(correctPerson));
			Assertion.Assert("both persons are equal", wrongPerson == correctPerson);
			Assertion.Assert("both persons are equal", !(wrongPerson != correctPerson));
			Assertion.Assert("both persons are not identical", !wrongPerson.Equal(correctPerson));
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetFirstName()
		{
			// An empty string is rejected for each of the three string properties. Each case is
			// its own test because the expected exception ends the test at the first throw.
			correctPerson.FirstName = "";
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetName()
		{
			correctPerson.Name = "";
		}

		[Test] [ExpectedException(typeof(ClassInvariantException))] public void StressSetAddress()
		{
			correctPerson.Address = "";
		}
	}

	[TestFixture]
	public class CPersonTest3
	{
		private CPerson correctPerson;
		private CPerson wrongPerson;

		[SetUp] public void Init()
		{
			correctPerson = new CPerson("John Q.", "Public", "Publicity", TSex.MALE, new CDate(5, 6, 1985));
			wrongPerson = new CPerson();
		}

		[Test] public void TestEqual()
		{
			Assertion.Assert("both objects should not be identical", !correctPerson.Equal(wrongPerson));
			Assertion.Assert("both objects should be identical", correctPerson.Equal(correctPerson));
		}

		[Test] public void TestEquals()
		{
			Assertion.Assert("both objects should not be equal", !correctPerson.Equals(wrongPerson));
			Assertion.Assert("both objects should be equal", correctPerson.Equals(correctPerson));
			// This employee has the same person fields as correctPerson, so only the type differs;
			// Equals must still be false both ways.
			CEmployee employee = new CEmployee("John Q.", "Public", "Publicity", TSex.MALE, new CDate(5, 6, 1985), "X123", 5000.0f, 30);
			Assertion.Assert("a person should not equal an employee", !correctPerson.Equals(employee) && !employee.Equals(correctPerson));
		}
	}
}
