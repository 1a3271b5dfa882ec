/*
 * Prints a Protector's ToString before, inside and after a using block over its Protect value;
 * nothing is asserted, so the test fails only if one of these calls throws.
 */
using System;
using NUnit.Framework;
using Welrelia.Core.Common.Threading;

namespace Welrelia.Core.Common.Tests
{
    [TestFixture]
    public class ProtectorTestCase 
    {
        [SetUp]
        protected void Init()
        {
        }

        [TearDown]
        protected void Discard()
        {
        }

        [Test]
        public void TestMonitorStateInfo()
        {
            Protector p=new Protector(false);
            Console.WriteLine(p.ToString());
            using (p.Protect)
            {
                Console.WriteLine(p.ToString());
            }
            Console.WriteLine(p.ToString());
        }

    }
}
