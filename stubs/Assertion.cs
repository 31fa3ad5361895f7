// Stand-in for NUnit 2.0's Assertion class, which NUnit 2.6.4 no longer holds: only the member the suite calls, handed on to Assert.IsTrue.
namespace NUnit.Framework
{
    public class Assertion
    {
        public static void Assert(string message, bool condition)
        {
            NUnit.Framework.Assert.IsTrue(condition, message);
        }
    }
}
