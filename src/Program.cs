/*
 * Reads lines until 'exit', drawing each non-empty one as a formula.
 */
using System;

namespace GraphingCalc
{
    static class Program
    {
        public static void Main()
        {
            X.Initialize();
            UI ui = new UI();
            for (string input = ui.GetInput(); input != "exit"; input = ui.GetInput())
            {
                try
                {
                    if (input != "")
                    {
                        Plot.Draw(input);
                    }
                }
                catch (Exception e)
                {
                    // Any failure, from parsing or a window check, is printed and the loop goes on
                    // to the next line.
                    Console.WriteLine(e.Message);
                }
            }
        }
    }
}
