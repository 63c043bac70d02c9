/*
 * Evaluates an arithmetic expression by recursive descent. Sum handles + and -, Product handles *
 * and /, and Unary handles minus, parentheses and literals, so each level binds tighter than the
 * one that calls it. Reader pulls tokens from a Parser and keeps the current token's type and
 * text.
 */
using System.Globalization;

namespace SyteVik.EntEx
{
    /// <summary>
    /// Evaluates an arithmetic expression of numbers (also quoted ones), + - * /, parentheses and
    /// unary minus, with the usual precedence.
    /// </summary>
    public static class Express
    {
        /// <summary>
        /// Puts the value (a double) into result and returns true; text that is not such an
        /// expression returns false and leaves result as it was.
        /// </summary>
        public static bool CalExpress(string expr, ref object result)
        {
            Reader r = new Reader(expr);
            double v;
            // After a full sum the current token must be End, so trailing input such as "2 3"
            // fails instead of returning 2.
            if (!r.Sum(out v) || r.Type != WordType.End)
                return false;
            result = v;
            return true;
        }

        private sealed class Reader
        {
            private readonly Parser _Parser = new Parser();
            public WordType Type;
            private string _Word;

            public Reader(string expr)
            {
                _Parser.Buf = expr;
                // The first token is loaded here, so every method starts with the current token
                // already read.
                Next();
            }

            private void Next()
            {
                Type = _Parser.GetWord();
                _Word = _Parser.AsString;
            }

            private bool Is(string op)
            {
                return Type == WordType.Operator && _Word == op;
            }

            public bool Sum(out double v)
            {
                if (!Product(out v))
                    return false;
                // Both operators are left-associative. For example, "8-3-2" becomes (8-3)-2 = 3.
                while (Is("+") || Is("-"))
                {
                    bool plus = Is("+");
                    Next();
                    double r;
                    // In "2+3*4", Product reads 3*4 = 12 before the addition, so v becomes 14.
                    if (!Product(out r))
                        return false;
                    v = plus ? v + r : v - r;
                }
                return true;
            }

            private bool Product(out double v)
            {
                if (!Unary(out v))
                    return false;
                while (Is("*") || Is("/"))
                {
                    bool times = Is("*");
                    Next();
                    double r;
                    if (!Unary(out r))
                        return false;
                    // Division is plain double division, so dividing by zero yields infinity or
                    // NaN rather than a failure.
                    v = times ? v * r : v / r;
                }
                return true;
            }

            private bool Unary(out double v)
            {
                v = 0;
                if (Is("-"))
                {
                    Next();
                    // Unary minus recurses, so "--2" gives 2, and it binds tighter than *, so
                    // "-2*3" is (-2)*3.
                    if (!Unary(out v))
                        return false;
                    v = -v;
                    return true;
                }
                if (Is("("))
                {
                    Next();
                    // A parenthesis restarts at Sum, so "(2+3)*4" gives 20. A missing ")" fails.
                    if (!Sum(out v) || !Is(")"))
                        return false;
                    Next();
                    return true;
                }
                if ((Type != WordType.Number && Type != WordType.String)
                    || !double.TryParse(_Word, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    return false;
                Next();
                return true;
            }
        }
    }
}
