/*
 * Runs the program's entry point with console input and output redirected, then checks the three
 * tab-separated rows it prints and that it read the supplied line; a second test checks the string
 * prefix.
 */
using System;
using System.IO;
using Xunit;

namespace test_linq.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Main_PrintsThreeJoinedPairsAfterTheFirstAndWaitsForEnter()
        {
            var output = new StringWriter();
            var input = new StringReader(Environment.NewLine);
            Console.SetOut(output);
            Console.SetIn(input);

            // Main receives an empty argument array through reflection.
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

            Assert.Equal(
                "darius\tdemoyan\t0900000002" + Environment.NewLine +
                "darius\tdemoyan\t090000005" + Environment.NewLine +
                "kian\ttesti\t090000003" + Environment.NewLine,
                output.ToString());
            // A Peek of -1 means the single newline was consumed.
            Assert.Equal(-1, input.Peek());
        }

        [Fact]
        public void Talsazo_PutsHelloAndATabInFront()
        {
            Assert.Equal("Hello\tx", "x".Talsazo());
        }
    }
}
