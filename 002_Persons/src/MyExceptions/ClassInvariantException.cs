/*
 * Thrown when a setter's new value would break an object's class invariant.
 */
using System;

namespace MyExceptions
{
    public class ClassInvariantException : ApplicationException
    {
        public ClassInvariantException(String message) : base(message) { }
    }
}
