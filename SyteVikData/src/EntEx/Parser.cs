using System.Globalization;

namespace SyteVik.EntEx
{
    /// <summary>Kinds of token the Parser gives.</summary>
    public enum WordType
    {
        Nothing,
        End,
        Error,
        Number,
        String,
        Identifer,
        Operator,
        Exp
    }

    /// <summary>
    /// Splits an expression into tokens: numbers, quoted strings (AsString without the quotes),
    /// identifiers (letters of any script, digits and '_', not starting with a digit), the
    /// operators + - * / ( ). An empty buffer gives Nothing, the end of the text End, any other
    /// character or an unclosed quote Error.
    /// </summary>
    public class Parser
    {
        private string _Buf = "";
        private int _Pos;
        private string _Word = "";

        public string Buf
        {
            get { return _Buf; }
            set
            {
                _Buf = value ?? "";
                _Pos = 0;
            }
        }

        /// <summary>The text of the token GetWord gave last.</summary>
        public string AsString
        {
            get { return _Word; }
        }

        public WordType GetWord()
        {
            _Word = "";
            if (_Buf.Length == 0)
                return WordType.Nothing;
            while (_Pos < _Buf.Length && char.IsWhiteSpace(_Buf[_Pos]))
                _Pos++;
            if (_Pos >= _Buf.Length)
                return WordType.End;
            int start = _Pos;
            char c = _Buf[_Pos];
            if (char.IsDigit(c) || c == '.')
            {
                while (_Pos < _Buf.Length && (char.IsDigit(_Buf[_Pos]) || _Buf[_Pos] == '.'))
                    _Pos++;
                _Word = _Buf.Substring(start, _Pos - start);
                double d;
                return double.TryParse(_Word, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? WordType.Number : WordType.Error;
            }
            if (char.IsLetter(c) || c == '_')
            {
                while (_Pos < _Buf.Length && (char.IsLetterOrDigit(_Buf[_Pos]) || _Buf[_Pos] == '_'))
                    _Pos++;
                _Word = _Buf.Substring(start, _Pos - start);
                return WordType.Identifer;
            }
            if (c == '"' || c == '\'')
            {
                int close = _Buf.IndexOf(c, start + 1);
                if (close < 0)
                    return WordType.Error;
                _Word = _Buf.Substring(start + 1, close - start - 1);
                _Pos = close + 1;
                return WordType.String;
            }
            if ("+-*/()".IndexOf(c) >= 0)
            {
                _Pos++;
                _Word = c.ToString();
                return WordType.Operator;
            }
            return WordType.Error;
        }
    }
}
