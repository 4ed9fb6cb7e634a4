/*
 * Reads one line of formula input from the console and filters out commands before the caller sees
 * it. Input is lowercased; "help" prints a fixed help text and lines starting with "set-" go to
 * Settings.ChangeSettings, whose returned text is printed. Both command cases return an empty
 * string, while anything else is returned unchanged for the caller to treat as a formula.
 */
using System;

namespace GraphingCalc
{
    class UI
    {
        public string GetInput()
        {
            string input = "";
            Console.Write("Y = >");
            // A null from ReadLine, as at end of input, becomes "exit", so the caller gets the
            // same word as a typed exit; lowercasing here also makes the help and set- matches
            // case-insensitive.
            input = Console.ReadLine()?.ToLower() ?? "exit";

            if (input == "help")
            {
                Console.Write(
@"
##########################################################
#                                                        #
#                        Help                            #
#                                                        #
##########################################################
#                                                        #
#  FUNCTION SYNTAX:                                      #
#  Supported variables: x                                #
#  Supported operators: *, /, +, -, ^, sin, cos, tan,    #
#     sqrt, log, ln, abs, (, )                           #
#  Supported constants: e, pi                            #
#                                                        #
#  All other characters except for numerals, including   #
#  whitespace, will be ignored. Commas or spaces between #
#  numerals will produce unexpected results.             #
#  All operations are not case sensitive.                #
#                                                        #
#  OPTIONS:                                              #
#  To set X and Y window dimensions, use the command     #
#  'set-x' or 'set-y' followed by three decimal numbers, #
#  separated by spaces, to represent start, end, and     #
#  increment. At this time, all three numbers must be    #
#  present.                                              #
#                                                        #
#  If you would like to see a list of calculated y       #
#  values which are graphed, use the 'set-numbers'       #
#  command followed by 'on' or 'off'.                    #
#                                                        #
#  Type 'exit' to exit.                                  #
#                                                        #
##########################################################

");
                // An empty string tells the caller there is no formula to process this turn.
                return "";
            }
            else if (input.StartsWith("set-"))
            { 
                // The whole lowercased line, "set-" prefix included, is passed on.
                Console.Write(Settings.ChangeSettings(input));
                Console.WriteLine();
                return "";
            }
            else
            {
                // Input is not trimmed, so " help" with a leading space does not match and comes
                // back as a formula.
                return input;
            }
        }
    }
}
