// Replacement of the Microsoft Script Control (COM "MSScriptControl", msscript.ocx) for what the
// Enable/Visible rules need: VBScript variable declarations, "name = expression" statements and
// the evaluation of expressions made of numbers, strings, True/False, variables, parentheses,
// the comparisons = <> < > <= >= and Not, And, Or (bitwise on numbers, as in VBScript).
// Own code; only the VBScript language is known.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MSScriptControl
{
    public class ScriptControl
    {
        private readonly Dictionary<string, object> mVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public string Language { get; set; }

        /// <summary>
        /// AllowUI is never read here. In the real control it decides whether the script may show
        /// user interface such as MsgBox dialogs.
        /// </summary>
        public bool AllowUI { get; set; }

        /// <summary>
        /// Runs code lines: "Private"/"Dim" declarations and assignments.
        /// </summary>
        public void AddCode(string Code)
        {
            // Code is split only at line breaks. A ':' joining two statements on one line, or a '
            // comment, is not understood as in VBScript and goes through ExecuteStatement as plain
            // text.
            foreach (string line in Code.Split('\n'))
            {
                string text = line.Trim();
                string first = text.Split(' ')[0];
                if (string.Equals(first, "Private", StringComparison.OrdinalIgnoreCase) || string.Equals(first, "Dim", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (string name in text.Substring(first.Length).Split(','))
                        mVariables[name.Trim()] = null;
                }
                else if (text.Length > 0)
                {
                    ExecuteStatement(text);
                }
            }
        }

        /// <summary>
        /// Runs one assignment "name = expression".
        /// </summary>
        public void ExecuteStatement(string Statement)
        {
            // Only assignments run here. Any text with an '=' is split at the first one into a
            // variable name and an expression, and text without one throws FormatException. The
            // real control runs any VBScript statement, such as If blocks or calls.
            int pos = Statement.IndexOf('=');
            if (pos <= 0)
                throw new FormatException("Statement expected: " + Statement);
            mVariables[Statement.Substring(0, pos).Trim()] = Eval(Statement.Substring(pos + 1));
        }

        /// <summary>
        /// The value of an expression: a bool, a double, a string, or null for an unset variable.
        /// </summary>
        public object Eval(string Expression)
        {
            Parser parser = new Parser(Expression, mVariables);
            object result = parser.ParseOr();
            parser.ExpectEnd();
            return result;
        }

        private class Parser
        {
            private readonly string mText;
            private readonly Dictionary<string, object> mVariables;
            private int mPos;

            public Parser(string text, Dictionary<string, object> variables)
            {
                mText = text;
                mVariables = variables;
            }

            public void ExpectEnd()
            {
                SkipBlanks();
                if (mPos < mText.Length)
                    throw new FormatException("Unexpected '" + mText.Substring(mPos) + "' in " + mText);
            }

            public object ParseOr()
            {
                object left = ParseAnd();
                while (TakeWord("Or"))
                    left = Logic(left, ParseAnd(), false);
                return left;
            }

            private object ParseAnd()
            {
                object left = ParseNot();
                while (TakeWord("And"))
                    left = Logic(left, ParseNot(), true);
                return left;
            }

            private object ParseNot()
            {
                if (!TakeWord("Not"))
                    return ParseComparison();
                object value = ParseNot();
                if (value is bool)
                    return !(bool)value;
                return (double)~ToLong(value);
            }

            /// <summary>
            /// There are no binary arithmetic or concatenation operators (+, *, /, &amp;, Mod). For
            /// example, "1 + 2" stops after 1 and then fails in ExpectEnd with FormatException,
            /// where VBScript gives 3.
            /// </summary>
            private object ParseComparison()
            {
                object left = ParsePrimary();
                while (true)
                {
                    SkipBlanks();
                    string op = null;
                    foreach (string candidate in new[] { "<>", "<=", ">=", "=", "<", ">" })
                    {
                        if (string.CompareOrdinal(mText, mPos, candidate, 0, candidate.Length) == 0)
                        {
                            op = candidate;
                            break;
                        }
                    }
                    if (op == null)
                        return left;
                    mPos += op.Length;
                    int order = Compare(left, ParsePrimary());
                    switch (op)
                    {
                        case "=": left = order == 0; break;
                        case "<>": left = order != 0; break;
                        case "<": left = order < 0; break;
                        case ">": left = order > 0; break;
                        case "<=": left = order <= 0; break;
                        default: left = order >= 0; break;
                    }
                }
            }

            private object ParsePrimary()
            {
                SkipBlanks();
                if (mPos >= mText.Length)
                    throw new FormatException("Value expected at the end of " + mText);
                char c = mText[mPos];
                if (c == '(')
                {
                    mPos++;
                    object value = ParseOr();
                    SkipBlanks();
                    if (mPos >= mText.Length || mText[mPos] != ')')
                        throw new FormatException("')' expected in " + mText);
                    mPos++;
                    return value;
                }
                if (c == '-')
                {
                    mPos++;
                    return -ToDouble(ParsePrimary());
                }
                if (c == '"')
                {
                    System.Text.StringBuilder text = new System.Text.StringBuilder();
                    mPos++;
                    while (true)
                    {
                        if (mPos >= mText.Length)
                            throw new FormatException("Unterminated string in " + mText);
                        if (mText[mPos] == '"')
                        {
                            if (mPos + 1 < mText.Length && mText[mPos + 1] == '"')
                            {
                                text.Append('"');
                                mPos += 2;
                                continue;
                            }
                            mPos++;
                            return text.ToString();
                        }
                        text.Append(mText[mPos++]);
                    }
                }
                int start = mPos;
                if (char.IsDigit(c) || c == '.')
                {
                    while (mPos < mText.Length && (char.IsDigit(mText[mPos]) || mText[mPos] == '.'))
                        mPos++;
                    // Every number comes back as a double, while VBScript gives a literal such as
                    // 1 the Integer subtype. Exponent and hex forms such as 1E3 or &H10 are not
                    // accepted here.
                    return double.Parse(mText.Substring(start, mPos - start), CultureInfo.InvariantCulture);
                }
                if (char.IsLetter(c) || c == '_')
                {
                    while (mPos < mText.Length && (char.IsLetterOrDigit(mText[mPos]) || mText[mPos] == '_'))
                        mPos++;
                    string name = mText.Substring(start, mPos - start);
                    if (string.Equals(name, "True", StringComparison.OrdinalIgnoreCase))
                        return true;
                    if (string.Equals(name, "False", StringComparison.OrdinalIgnoreCase))
                        return false;
                    object value;
                    mVariables.TryGetValue(name, out value);
                    return value;
                }
                throw new FormatException("Unexpected '" + c + "' in " + mText);
            }

            private bool TakeWord(string word)
            {
                SkipBlanks();
                int end = mPos + word.Length;
                if (end > mText.Length || string.Compare(mText, mPos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0)
                    return false;
                if (end < mText.Length && (char.IsLetterOrDigit(mText[end]) || mText[end] == '_'))
                    return false;
                mPos = end;
                return true;
            }

            private void SkipBlanks()
            {
                while (mPos < mText.Length && char.IsWhiteSpace(mText[mPos]))
                    mPos++;
            }

            private static object Logic(object left, object right, bool isAnd)
            {
                if (left is bool && right is bool)
                    return isAnd ? (bool)left && (bool)right : (bool)left || (bool)right;
                long a = ToLong(left), b = ToLong(right);
                return (double)(isAnd ? a & b : a | b);
            }

            private static int Compare(object left, object right)
            {
                if (left is string && right is string)
                    return string.CompareOrdinal((string)left, (string)right);
                if (left == null && right is string)
                    return string.CompareOrdinal("", (string)right);
                if (right == null && left is string)
                    return string.CompareOrdinal((string)left, "");
                return ToDouble(left).CompareTo(ToDouble(right));
            }

            private static double ToDouble(object value)
            {
                if (value == null)
                    return 0;
                if (value is bool)
                    return (bool)value ? -1 : 0;
                if (value is string)
                    return double.Parse((string)value, CultureInfo.InvariantCulture);
                return (double)value;
            }

            private static long ToLong(object value)
            {
                return (long)Math.Round(ToDouble(value));
            }
        }
    }

    public class ScriptControlClass : ScriptControl
    {
    }
}
