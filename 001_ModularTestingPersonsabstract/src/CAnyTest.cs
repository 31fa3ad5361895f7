/*
 * Checks the identity, equality and copy rules inherited from CAny through a minimal concrete
 * subclass, so the base-class logic decides each result. Each fixture builds two fresh instances
 * in SetUp before every test.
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
	/// <summary>
	/// Smallest concrete CAny: it treats every object as value-equal and always satisfies its
	/// invariant.
	/// </summary>
	public class CAny_impl : CAny
	{
		public CAny_impl()
		{
		}

		public override bool EqualValue(CAny o)
		{
			return true;
		}

		public override bool ClassInvariant()
		{
			return true;
		}
	}

	[TestFixture]
	public class CAnyTest1 
	{
		private CAny_impl any1;
		private CAny_impl any2;

		[SetUp] public void Init()
		{
			any1 = new CAny_impl();
			any2 = new CAny_impl();
		}

		[Test] public void TestEqual()
		{
			Assertion.Assert("both objects should not be identical", !any1.Equal(any2));
			Assertion.Assert("both objects should be identical", any1.Equal(any1));
		}
	}

	[TestFixture]
	public class CAnyTest2 
	{
		private CAny_impl any1;
		private CAny_impl any2;

		[SetUp] public void Init()
		{
			any1 = new CAny_impl();
			any2 = new CAny_impl();
		}

		[Test] public void TestEquals()
		{
			Assertion.Assert("both objects should not be identical", !any1.Equals(any2));
			Assertion.Assert("both objects should be identical", any1.Equals(any1));
		}

		[Test] public void TestCopy()
		{
			Assertion.Assert("both objects should be copyable", any1.Copy(any2));
			// Copying an object onto itself is expected to be rejected, while copying between two
			// distinct instances succeeds.
			Assertion.Assert("both objects should not be copyable", !any1.Copy(any1));
		}
	}
}
