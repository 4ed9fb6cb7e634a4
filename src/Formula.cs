/*
 * Turns formula text into nested lambdas. A regex splits the text into tokens. Recursive descent
 * then builds the tree: Sum handles + and -, Binary handles * and /, and Unary handles functions,
 * signs, parentheses and ^. The x token holds the shared X.Value, so each call of the result reads
 * the current x.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GraphingCalc
{
    /// <summary>
    /// Reads a formula into a function that gives its y for the current X.Value.
    /// </summary>
    class Formula
    {
        private static Dictionary<Type, MathDel> operators = new()
        {
            { Type.Add, (a, b) => a + b }, { Type.Subtract, (a, b) => a - b }, { Type.Multiply, (a, b) => a * b },
            { Type.Divide, (a, b) => a / b }, { Type.Power, Math.Pow }
        };
        private static Dictionary<Type, Func<double, double>> functions = new()
        {
            { Type.Subtract, a => -a }, { Type.Sin, Math.Sin }, { Type.Cos, Math.Cos }, { Type.Tan, Math.Tan }, { Type.Sqrt, Math.Sqrt },
            { Type.Log, Math.Log10 }, { Type.Ln, Math.Log }, { Type.Abs, Math.Abs }
        };

        private List<(Type type, Number value)> tokens = new();
        private int pos;

        public static Func<double> Parse(string input)
        {
            Formula f = new();
            foreach (Match m in Regex.Matches(input, @"[0-9]*\.?[0-9]+|sqrt|sin|cos|tan|log|ln|abs|pi|e|x|[-+*/^()]"))
            {
                Type type = m.Value switch
                {
                    "+" => Type.Add, "-" => Type.Subtract, "*" => Type.Multiply, "/" => Type.Divide, "^" => Type.Power,
                    "(" => Type.OpenParenthesis, ")" => Type.CloseParenthesis,
                    _ => char.IsDigit(m.Value[^1]) ? Type.Number : Enum.Parse<Type>(m.Value, true)
                };
                // Types before Number carry no value, which Unary uses to spot operators and
                // parentheses; an x token shares the X.Value object itself.
                f.tokens.Add((type, type < Type.Number ? null : type == Type.X ? X.Value
                    : new Number(type == Type.PI ? Math.PI : type == Type.E ? Math.E : double.Parse(m.Value))));
            }
            // Sentinel so tokens[pos] never runs past the end; its null value makes a trailing
            // operator, as in 'x+', fail in Unary.
            f.tokens.Add((Type.Unknown, null));
            Func<double> result = f.Sum();
            // Rejects leftovers: for '2x' parsing stops after 2, so pos is not at the sentinel.
            f.Expect(f.pos == f.tokens.Count - 1);
            return result;
        }

        private void Expect(bool readable)
        {
            if (!readable)
            {
                throw new FormatException("The formula has an error.");
            }
        }

        private Func<double> Sum()
        {
            // Two Binary levels give precedence: for '1+2*3' the outer level reads 1, sees +, then
            // reads 2*3 as one term, giving 7.
            return Binary(() => Binary(Unary, Type.Multiply, Type.Divide), Type.Add, Type.Subtract);
        }

        private Func<double> Binary(Func<Func<double>> operand, params Type[] types)
        {
            Func<double> left = operand();
            while (types.Contains(tokens[pos].type))
            {
                MathDel op = operators[tokens[pos++].type];
                // Copying left into l keeps the new lambda from calling itself; the loop folds
                // 8-2-1 as (8-2)-1.
                Func<double> l = left, right = operand();
                left = () => op(l(), right());
            }
            return left;
        }

        private Func<double> Unary()
        {
            (Type type, Number value) = tokens[pos++];
            // Functions and minus take the whole next Unary, so -x^2 is -(x^2).
            if (functions.TryGetValue(type, out Func<double, double> f))
            {
                Func<double> operand = Unary();
                return () => f(operand());
            }
            Func<double> b = () => value.num;
            if (value == null)
            {
                // A valueless token that is not a function must open a group; this also rejects
                // the sentinel and a stray ')'.
                Expect(type == Type.OpenParenthesis);
                b = Sum();
                Expect(tokens[pos].type == Type.CloseParenthesis);
                pos++;
            }
            if (tokens[pos].type != Type.Power)
            {
                return b;
            }
            MathDel op = operators[tokens[pos++].type];
            // Parsing the exponent with Unary groups powers from the right: 2^3^0 = 2^(3^0) = 2.
            Func<double> exponent = Unary();
            return () => op(b(), exponent());
        }
    }
}
