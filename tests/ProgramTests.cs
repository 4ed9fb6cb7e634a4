using System;
using System.IO;
using Xunit;

namespace GraphingCalc
{
    public class ProgramTests
    {
        private static string Run(string input)
        {
            StringWriter output = new();
            Console.SetIn(new StringReader("set-numbers off\n" + input));
            Console.SetOut(output);
            Program.Main();
            return output.ToString();
        }

        [Fact]
        public void HelpPrintsTheHelp()
        {
            Assert.Contains("#  Type 'exit' to exit.", Run("help"));
        }

        [Fact]
        public void WrongSetLinesSayWhatTheyTake()
        {
            string output = Run("set-x 1\nset-y 0 2 z\nset-numbers maybe\nset-z");
            Assert.Equal(5, output.Split("set-numbers takes on or off.").Length);
        }
    }
}
