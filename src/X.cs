/*
 * Holds the x variable as one shared Number and steps it across the x window. Initialize must run
 * first to create Value, then Reset loads Settings.oox and puts Value at its start, and each Next
 * adds the increment and reports true once stop is reached.
 */
using System;

namespace GraphingCalc
{
    static class X
    {
        private static OutputOptions OO;
        
        public static Number Value {get; private set;}

        public static void Initialize()
        {
            Value = new Number(0);
        }

        public static bool Next()
        {
            // Example: start 0, stop 1, increment 0.5 gives 0.5 and then 1, and that second call
            // returns true.
            Value.num += OO.increment;
            if (Value.num >= OO.stop)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void Reset()
        {
            Reset(Settings.oox);
        }

        private static void Reset(OutputOptions oo)
        {
            // Rejects a reversed window or a non-positive step, either of which would keep Next
            // from ever reaching stop.
            if (oo.start > oo.stop || oo.increment <= 0)
            {
                throw new InvalidOperationException("Invalid window dimensions or increment in X.Reset. 44109");
            }
            else
            {
                OO = oo;
                Value.num = OO.start;
            }
        }
    }
}
