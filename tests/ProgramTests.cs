/*
 * Drives Main with scripted console lines and checks what it prints.
 */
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
            // Settings are static and persist across tests, so each run first turns the number
            // listing off.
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
        public void WrongSetLinesSayWhatTheyTakeAndChangeNothing()
        {
            string output = Run("set-x 0 2 1\nset-y 0 2 1\nset-x 1\nset-y 0 2 z\nset-numbers maybe\nset-z\nx");
            // Five pieces mean four help replies: from 'set-x 1', the 'z' line, the 'maybe' line
            // and 'set-z'.
            Assert.Equal(5, output.Split("set-numbers takes on or off.").Length);
            Assert.EndsWith("off.\nY = > *\n* \nY = >", output);
        }

        [Fact]
        public void FormulaIsDrawnOverTheWindows()
        {
            // The x after exit must not be drawn, so the output ends after the first graph.
            Assert.EndsWith(">   *\n  * \n *  \n*   \nY = >", Run("set-x 0 4 1\nset-y 0 4 1\nx\nexit\nx"));
        }

        [Fact]
        public void SetNumbersListsEachXWithItsY()
        {
            // x^2/4 at x 0 to 3 gives 0, 0.25, 1 and 2.25.
            Assert.EndsWith("\n0 0\n1 0.25\n2 1\n3 2.25\nY = >", Run("set-x 0 4 1\nset-y 0 4 1\nset-numbers on\nx^2/4"));
        }

        [Fact]
        public void FormulaFollowsPrecedence()
        {
            string formula = "-X^2*3 - 2*-x + 2^3^0/4 + sqrt(x*8)*abs(-3) - log(100)*ln(e) + cos(pi) + sin(pi/2) + tan(0)";
            Assert.EndsWith("\n2 2.5\nY = >", Run("set-x 2 3 1\nset-numbers on\n" + formula));
        }

        [Fact]
        public void ErrorsPrintTheirMessage()
        {
            string output = Run("sin(\n)\n2x\nx+\nset-x 1 0 1\nx\nset-x 0 1 1\nset-y 1 0 1\nx");
            // Four formula errors: 'sin(', ')', '2x' and 'x+'.
            Assert.Equal(5, output.Split(">The formula has an error.").Length);
            Assert.Contains("X.Reset. 44109\nY = >", output);
            // With x set back to 0 1 1, the reversed y window is what fails last.
            Assert.EndsWith("for y.\nY = >", output);
        }
    }
}
