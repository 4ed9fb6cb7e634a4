/*
 * Declares the shared shapes of the calculator: a delegate taking and returning doubles, a
 * token-kind enum, a mutable number holder and a start/stop/increment triple for one window axis.
 */
using System;

namespace GraphingCalc
{
    public delegate double MathDel(double x, double y);

    /// <summary>
    /// Kinds carry explicit values in separate numeric bands with gaps, so reordering names does
    /// not change them.
    /// </summary>
    enum Type { Unknown = 0, Add = 1, Subtract = 2, Multiply = 3, Divide = 4, Power = 5, LogFull = 6, Sin = 10, Cos = 11, Tan = 12, Sqrt = 13, Log = 14, Ln = 15, Abs = 16, OpenParenthesis = 19, CloseParenthesis = 20, SingleLetter = 30, Constant = 40, Number = 50, X = 51, PI = 52, E = 53, Error = 70 }

    /// <summary>
    /// A value in a formula.
    /// </summary>
    class Number
    {
        /// <summary>
        /// Public and mutable, so every holder of one instance sees changes.
        /// </summary>
        public double num;

        public Number(double num)
        {
            this.num = num;
        }
    }

    /// <summary>
    /// One window dimension.
    /// </summary>
    class OutputOptions
    {
        public double start, stop, increment;
    }
}
