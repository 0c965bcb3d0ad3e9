using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Kablok.Runtime.parser
{
    /// <summary>Interns symbols: one SymbolAtom per name.</summary>
    [Serializable]
    public class SymbolTable
    {
        /// <summary>
        /// The table is static, so every caller and every thread shares it. getSymbol locks it for
        /// this reason.
        /// </summary>
        private static readonly Dictionary<string, SymbolAtom> symbols = new Dictionary<string, SymbolAtom>();

        /// <summary>A sentinel distinct from every value and from the empty stream.</summary>
        public static Sexp KABLOK_SYSTEM_INDICATOR = new SymbolAtom("#<kablok-system-indicator>");

        public static SymbolAtom getSymbol(string name)
        {
            lock (symbols)
            {
                SymbolAtom s;
                if (!symbols.TryGetValue(name, out s))
                {
                    s = new SymbolAtom(name);
                    symbols[name] = s;
                }
                return s;
            }
        }

        public static SymbolAtom getSymbol(object name)
        {
            // Other values are converted with the invariant culture: 1.5 becomes the symbol "1.5".
            return getSymbol(name is SymbolAtom ? ((SymbolAtom)name).getName() : Convert.ToString(name, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Reads Kablok source text: lists in parentheses, 'x for (quote x), strings in double
    /// quotes, #\c characters, #t and #f, integers, reals and symbols; ';' starts a comment.
    /// </summary>
    internal class Reader
    {
        private readonly string text;
        private int pos;

        /// <summary>
        /// Quote is interned, so it is the same atom the reader gives for the text quote.
        /// </summary>
        public static readonly SymbolAtom Quote = SymbolTable.getSymbol("quote");
        public static readonly SymbolAtom Dot = SymbolTable.getSymbol(".");

        /// <summary>
        /// Null text reads as no expressions.
        /// </summary>
        public Reader(string text) { this.text = text ?? ""; }

        /// <summary>Every expression of the text, in order.</summary>
        public List<Sexp> readAll()
        {
            List<Sexp> result = new List<Sexp>();
            while (true)
            {
                skipBlank();
                if (pos >= text.Length)
                    return result;
                result.Add(read());
            }
        }

        private void skipBlank()
        {
            while (pos < text.Length)
            {
                char c = text[pos];
                if (char.IsWhiteSpace(c))
                    pos++;
                else if (c == ';')
                    while (pos < text.Length && text[pos] != '\n') pos++;
                else
                    return;
            }
        }

        private Exception error(string message)
        {
            return new UnknownErrorException("Syntax error at position " + pos + ": " + message);
        }

        private Sexp read()
        {
            skipBlank();
            if (pos >= text.Length)
                throw error("unexpected end of text");
            char c = text[pos];
            if (c == '(' || c == '[')
            {
                // A list must close with the same kind of bracket it opened with. "(a]" is an
                // error.
                char close = c == '(' ? ')' : ']';
                pos++;
                List<Sexp> items = new List<Sexp>();
                while (true)
                {
                    skipBlank();
                    if (pos >= text.Length)
                        throw error("missing '" + close + "'");
                    if (text[pos] == close)
                    {
                        pos++;
                        break;
                    }
                    if (text[pos] == ')' || text[pos] == ']')
                        throw error("unbalanced '" + text[pos] + "'");
                    items.Add(read());
                }
                return Compound.list(items.ToArray());
            }
            if (c == ')' || c == ']')
                throw error("unexpected '" + c + "'");
            if (c == '\'')
            {
                pos++;
                // ''x reads as (quote (quote x)).
                return Compound.list(Quote, read());
            }
            if (c == '"')
                return readString();
            // Only #\ starts a character. #t and #f are handled in readToken.
            if (c == '#' && pos + 1 < text.Length && text[pos + 1] == '\\')
            {
                pos += 2;
                if (pos >= text.Length)
                    throw error("character expected");
                int start = pos;
                // The first character is always taken, even when it isn't a letter, so #\( reads
                // as '('.
                pos++;
                while (pos < text.Length && char.IsLetter(text[pos])) pos++;
                string name = text.Substring(start, pos - start);
                if (name.Length == 1) return new CharacterAtom(name[0]);
                switch (name.ToLowerInvariant())
                {
                    case "space": return new CharacterAtom(' ');
                    case "newline": return new CharacterAtom('\n');
                    case "tab": return new CharacterAtom('\t');
                }
                // For an unknown name only the first character is consumed: "#\abc" reads as 'a'
                // followed by the symbol bc.
                pos = start + 1;
                return new CharacterAtom(name[0]);
            }
            return readToken();
        }

        private Sexp readString()
        {
            pos++;
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                if (pos >= text.Length)
                    throw error("unterminated string");
                char c = text[pos++];
                if (c == '"')
                    return new StringAtom(sb.ToString());
                if (c == '\\' && pos < text.Length)
                {
                    char e = text[pos++];
                    // \n and \t are the only named escapes. Any other escaped character is kept as
                    // itself, so \" gives " and \\ gives \.
                    sb.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e);
                }
                else
                    sb.Append(c);
            }
        }

        private Sexp readToken()
        {
            int start = pos;
            // A quote mark doesn't end a token, so a'b is one symbol.
            while (pos < text.Length && !char.IsWhiteSpace(text[pos]) && "()[]\";".IndexOf(text[pos]) < 0)
                pos++;
            string token = text.Substring(start, pos - start);
            if (token == "#t") return evaluator.Globals.TRUE;
            if (token == "#f") return evaluator.Globals.FALSE;
            long l;
            // Only a sign is allowed, so "+5" and "-5" are integers. An integer too large for long
            // fails here and becomes a real.
            if (long.TryParse(token, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
                return new IntegerAtom(l);
            double d;
            // A token needs a digit to be a real, so "+", "-" and "NaN" stay symbols.
            // NumberStyles.Float accepts exponents: "1e3" gives 1000.0.
            if (token.IndexOfAny("0123456789".ToCharArray()) >= 0 && token != "." &&
                double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return new FloatAtom(d);
            // Symbols are case-sensitive.
            return SymbolTable.getSymbol(token);
        }
    }
}
