/*
 * Prints a formula's graph as text: one row per y step, top first, with '*' where a point's
 * rounded row matches, then optionally each x with its y.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GraphingCalc
{
    /// <summary>
    /// Draws a formula as rows of text over the x and y windows.
    /// </summary>
    static class Plot
    {
        public static void Draw(string input)
        {
            Func<double> formula = Formula.Parse(input);
            OutputOptions oo = Settings.ooy;
            if (oo.start > oo.stop || oo.increment <= 0)
            {
                throw new InvalidOperationException("Invalid window dimensions or increment for y.");
            }
            List<(double x, double y, double row)> points = new();
            X.Reset();
            do
            {
                double y = formula();
                // Row is y's distance from the window start in steps: with start 0 and step 1, y
                // 2.6 gives row 3.
                points.Add((X.Value.num, y, Math.Round((y - oo.start) / oo.increment)));
            }
            while (!X.Next());
            // Points outside these rows, or with a NaN y, never match and stay blank.
            for (double row = Math.Ceiling((oo.stop - oo.start) / oo.increment) - 1; row >= 0; row--)
            {
                Console.WriteLine(string.Concat(points.Select(p => p.row == row ? '*' : ' ')));
            }
            if (Settings.numbers)
            {
                points.ForEach(p => Console.WriteLine(p.x + " " + p.y));
            }
        }
    }
}
