/*
 * Checks the log4net entries for a ContextBoundObject marked WelreliaClassLogging: only members
 * that also carry WelreliaLogging are logged. Each logged call gives a "Call" entry, then either a
 * "Return" entry with the value or an "Exception" entry. LoggingTests.Capture attaches an
 * in-memory appender to the logger named after the class's full name.
 */
using System;
using System.Linq;
using log4net.Appender;
using NUnit.Framework;

namespace Welrelia.Core.Common.Tests
{
    [WelreliaClassLogging]
    public class LoggedCalculator : ContextBoundObject
    {
        private int mOffset = 10;

        [WelreliaLogging]
        public int Add(int a, int b)
        {
            // With mOffset at 10, Add(1, 2) returns 13, as asserted below.
            return a + b + mOffset;
        }

        public int Twice(int a)
        {
            return 2 * a;
        }

        [WelreliaLogging]
        public int Offset
        {
            get { return mOffset; }
        }

        [WelreliaLogging]
        public void Fail()
        {
            throw new InvalidOperationException("fails");
        }
    }

    [TestFixture]
    public class ClassLoggingTests
    {
        [Test]
        public void MarkedCallsOfAMarkedClassAreLogged()
        {
            MemoryAppender m = LoggingTests.Capture(typeof(LoggedCalculator).FullName);
            LoggedCalculator c = new LoggedCalculator();

            Assert.AreEqual(13, c.Add(1, 2));
            Assert.AreEqual(8, c.Twice(4));
            Assert.AreEqual(10, c.Offset);
            Assert.Throws<InvalidOperationException>(c.Fail);

            // Twice is missing from the expected list because it lacks the attribute, and the
            // property appears under its getter name get_Offset.
            CollectionAssert.AreEqual(new[]
            {
                "Call LoggedCalculator.Add(1, 2)", "Return LoggedCalculator.Add = 13",
                "Call LoggedCalculator.get_Offset()", "Return LoggedCalculator.get_Offset = 10",
                "Call LoggedCalculator.Fail()", "Exception in LoggedCalculator.Fail"
            }, m.GetEvents().Select(e => e.RenderedMessage).ToArray());
        }
    }
}
