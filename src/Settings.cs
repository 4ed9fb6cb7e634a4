/*
 * Holds the x and y windows and the numbers flag as shared static state, and changes them from
 * set-x, set-y and set-numbers lines, returning a reply.
 */
using System;
using System.Linq;

namespace GraphingCalc
{
    /// <summary>
    /// The x and y windows, and whether the numbers of a graph are listed.
    /// </summary>
    static class Settings
    {
        public static OutputOptions oox = new() { start = -10, stop = 10, increment = 0.5 };
        public static OutputOptions ooy = new() { start = -10, stop = 10, increment = 1 };
        public static bool numbers;

        public static string ChangeSettings(string input)
        {
            string[] words = input.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Unparsable words become NaN so the finiteness check below rejects them, as in 'set-y
            // 0 2 z'.
            double[] n = words.Skip(1).Select(w => double.TryParse(w, out double d) ? d : double.NaN).ToArray();
            // Needs exactly three numbers; start, stop and increment are not checked against each
            // other here.
            if (words is ["set-x" or "set-y", _, _, _] && n.All(double.IsFinite))
            {
                OutputOptions oo = new() { start = n[0], stop = n[1], increment = n[2] };
                oox = words[0] == "set-x" ? oo : oox;
                ooy = words[0] == "set-y" ? oo : ooy;
                return words[0] + ": from " + n[0] + " to " + n[1] + " by " + n[2];
            }
            if (words is ["set-numbers", "on" or "off"])
            {
                numbers = words[1] == "on";
                return "numbers " + words[1];
            }
            // Any other line leaves every setting unchanged.
            return "set-x and set-y take START END INCREMENT; set-numbers takes on or off.";
        }
    }
}
