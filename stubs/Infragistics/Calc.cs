// Stand-in for Infragistics.Win.UltraWinCalcManager and CalcEngine, written from the callers: the calc
// manager keeps named references and per-control settings, and Calculate evaluates a formula text with a
// small expression engine (numbers, "text", TRUE/FALSE, [named references], + - * / ^ % &, comparisons,
// parentheses and the functions IF AND OR NOT ABS ROUND INT MOD SQRT MIN MAX SUM AVG).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Win.CalcEngine
{
    /// <summary>Raised when a formula cannot be read.</summary>
    public class UltraCalcException : Exception { public UltraCalcException(string message) : base(message) { } }

    /// <summary>An error value met while evaluating (#DIV/0!, #VALUE!).</summary>
    internal class CalcErrorValue : Exception { public CalcErrorValue(string code) : base(code) { } }

    /// <summary>A result of the engine: a number, text, boolean, or an error such as #DIV/0!.</summary>
    public class UltraCalcValue : IConvertible
    {
        public UltraCalcValue(object value) { Value = value; }
        internal static UltraCalcValue Error(string code) => new UltraCalcValue(code) { IsError = true };
        public object Value { get; }
        public bool IsError { get; private set; }
        public bool IsNull => Value == null || Value is DBNull;
        public double ToDouble() => ToDouble(CultureInfo.InvariantCulture);
        public decimal ToDecimal() => ToDecimal(CultureInfo.InvariantCulture);
        public bool ToBoolean() => ToBoolean(CultureInfo.InvariantCulture);
        public override string ToString() => Convert.ToString(Value, CultureInfo.CurrentCulture);
        TypeCode IConvertible.GetTypeCode() => Convert.GetTypeCode(Value);
        public bool ToBoolean(IFormatProvider provider) => Convert.ToBoolean(Value, provider);
        public double ToDouble(IFormatProvider provider) => Convert.ToDouble(Value, provider);
        public decimal ToDecimal(IFormatProvider provider) => Convert.ToDecimal(Value, provider);
        public string ToString(IFormatProvider provider) => Convert.ToString(Value, provider);
        byte IConvertible.ToByte(IFormatProvider provider) => Convert.ToByte(Value, provider);
        char IConvertible.ToChar(IFormatProvider provider) => Convert.ToChar(Value, provider);
        DateTime IConvertible.ToDateTime(IFormatProvider provider) => Convert.ToDateTime(Value, provider);
        short IConvertible.ToInt16(IFormatProvider provider) => Convert.ToInt16(Value, provider);
        int IConvertible.ToInt32(IFormatProvider provider) => Convert.ToInt32(Value, provider);
        long IConvertible.ToInt64(IFormatProvider provider) => Convert.ToInt64(Value, provider);
        sbyte IConvertible.ToSByte(IFormatProvider provider) => Convert.ToSByte(Value, provider);
        float IConvertible.ToSingle(IFormatProvider provider) => Convert.ToSingle(Value, provider);
        object IConvertible.ToType(Type conversionType, IFormatProvider provider) => Convert.ChangeType(Value, conversionType, provider);
        ushort IConvertible.ToUInt16(IFormatProvider provider) => Convert.ToUInt16(Value, provider);
        uint IConvertible.ToUInt32(IFormatProvider provider) => Convert.ToUInt32(Value, provider);
        ulong IConvertible.ToUInt64(IFormatProvider provider) => Convert.ToUInt64(Value, provider);
    }

    /// <summary>Recursive-descent evaluator of one formula text.</summary>
    internal class FormulaEvaluator
    {
        readonly string text; readonly Func<string, object> reference; int position;
        FormulaEvaluator(string text, Func<string, object> reference) { this.text = text; this.reference = reference; }
        internal static object Evaluate(string text, Func<string, object> reference)
        {
            var evaluator = new FormulaEvaluator(text ?? string.Empty, reference);
            object value = evaluator.Comparison();
            evaluator.Blank();
            if (evaluator.position < evaluator.text.Length) throw new UltraCalcException("Unexpected '" + evaluator.text.Substring(evaluator.position) + "'");
            return value;
        }
        void Blank() { while (position < text.Length && char.IsWhiteSpace(text[position])) position++; }
        bool Take(string symbol)
        {
            Blank();
            if (string.Compare(text, position, symbol, 0, symbol.Length, StringComparison.Ordinal) != 0) return false;
            position += symbol.Length; return true;
        }
        static double Number(object value)
        {
            try { return value is bool b ? (b ? 1 : 0) : value is string s ? double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDouble(value, CultureInfo.InvariantCulture); }
            catch (Exception e) when (e is FormatException || e is InvalidCastException) { throw new CalcErrorValue("#VALUE!"); }
        }
        static bool Truth(object value) => value is string s ? string.Equals(s, "TRUE", StringComparison.OrdinalIgnoreCase) || (!string.Equals(s, "FALSE", StringComparison.OrdinalIgnoreCase) && Number(s) != 0) : Number(value) != 0;
        object Comparison()
        {
            object left = Concatenation();
            while (true)
            {
                string op = Take("<>") ? "<>" : Take("<=") ? "<=" : Take(">=") ? ">=" : Take("=") ? "=" : Take("<") ? "<" : Take(">") ? ">" : null;
                if (op == null) return left;
                object right = Concatenation();
                int order = left is string || right is string ? string.Compare(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) : Number(left).CompareTo(Number(right));
                left = op == "=" ? order == 0 : op == "<>" ? order != 0 : op == "<" ? order < 0 : op == ">" ? order > 0 : op == "<=" ? order <= 0 : order >= 0;
            }
        }
        object Concatenation()
        {
            object left = Sum();
            while (Take("&")) left = Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(Sum(), CultureInfo.InvariantCulture);
            return left;
        }
        object Sum()
        {
            object left = Product();
            while (true) { if (Take("+")) left = Number(left) + Number(Product()); else if (Take("-")) left = Number(left) - Number(Product()); else return left; }
        }
        object Product()
        {
            object left = Power();
            while (true)
            {
                if (Take("*")) left = Number(left) * Number(Power());
                else if (Take("/")) { double divisor = Number(Power()); if (divisor == 0) throw new CalcErrorValue("#DIV/0!"); left = Number(left) / divisor; }
                else return left;
            }
        }
        object Power() { object left = Unary(); while (Take("^")) left = Math.Pow(Number(left), Number(Unary())); return left; }
        object Unary() => Take("-") ? -Number(Unary()) : Take("+") ? Number(Unary()) : Percent();
        object Percent() { object value = Primary(); while (Take("%")) value = Number(value) / 100; return value; }
        object Primary()
        {
            Blank();
            if (position >= text.Length) throw new UltraCalcException("Missing operand");
            char c = text[position];
            if (Take("(")) { object inner = Comparison(); if (!Take(")")) throw new UltraCalcException("Missing ')'"); return inner; }
            if (c == '"') { int end = text.IndexOf('"', position + 1); if (end < 0) throw new UltraCalcException("Missing '\"'"); string s = text.Substring(position + 1, end - position - 1); position = end + 1; return s; }
            if (c == '[') { int end = text.IndexOf(']', position); if (end < 0) throw new UltraCalcException("Missing ']'"); string name = text.Substring(position + 1, end - position - 1).TrimStart('\\', '/'); position = end + 1; return reference(name); }
            int start = position;
            if (char.IsDigit(c) || c == '.')
            {
                while (position < text.Length && (char.IsDigit(text[position]) || text[position] == '.')) position++;
                if (position < text.Length && (text[position] == 'E' || text[position] == 'e')) { position++; if (position < text.Length && (text[position] == '+' || text[position] == '-')) position++; while (position < text.Length && char.IsDigit(text[position])) position++; }
                if (!double.TryParse(text.Substring(start, position - start), NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) throw new UltraCalcException("Bad number " + text.Substring(start, position - start));
                return number;
            }
            while (position < text.Length && (char.IsLetterOrDigit(text[position]) || text[position] == '_')) position++;
            string word = text.Substring(start, position - start).ToUpperInvariant();
            if (word.Length == 0) throw new UltraCalcException("Unexpected '" + c + "'");
            if (word == "TRUE" || word == "FALSE") return word == "TRUE";
            if (!Take("(")) throw new UltraCalcException("Unknown name " + word);
            var args = new List<object>();
            if (!Take(")")) { do args.Add(Comparison()); while (Take(",")); if (!Take(")")) throw new UltraCalcException("Missing ')'"); }
            return Function(word, args);
        }
        static object Function(string name, List<object> args)
        {
            switch (name)
            {
                case "IF": return Truth(args[0]) ? args[1] : args.Count > 2 ? args[2] : false;
                case "AND": return args.TrueForAll(Truth);
                case "OR": return args.Exists(Truth);
                case "NOT": return !Truth(args[0]);
                case "ABS": return Math.Abs(Number(args[0]));
                case "ROUND": return Math.Round(Number(args[0]), args.Count > 1 ? (int)Number(args[1]) : 0, MidpointRounding.AwayFromZero);
                case "INT": return Math.Floor(Number(args[0]));
                // C#'s % keeps the sign of the dividend, so MOD(-3, 2) gives -1 here, where the
                // library's Excel-style MOD gives 1; a zero divisor gives NaN here rather than
                // #DIV/0!.
                case "MOD": return Number(args[0]) % Number(args[1]);
                case "SQRT": return Math.Sqrt(Number(args[0]));
                case "MIN": double min = double.MaxValue; foreach (var arg in args) min = Math.Min(min, Number(arg)); return min;
                case "MAX": double max = double.MinValue; foreach (var arg in args) max = Math.Max(max, Number(arg)); return max;
                case "SUM": double sum = 0; foreach (var arg in args) sum += Number(arg); return sum;
                case "AVG": case "AVERAGE": return Number(Function("SUM", args)) / args.Count;
            }
            throw new UltraCalcException("Unknown function " + name);
        }
    }
}

namespace Infragistics.Win.UltraWinCalcManager
{
    using Infragistics.Win.CalcEngine;
    public enum CalcErrorIconAlignment { Default, Left, Right, Top, Bottom }

    /// <summary>Which property of a control a formula feeds.</summary>
    public class CalcSettings
    {
        public CalcSettings() { }
        /// <summary>
        /// treatAsType and errorIcon are dropped, unlike the library, which keeps both on the
        /// settings.
        /// </summary>
        public CalcSettings(string formula, string alias, Type treatAsType, string propertyName, CalcErrorIconAlignment errorIconAlignment, System.Drawing.Icon errorIcon)
        { Formula = formula; Alias = alias; PropertyName = propertyName; ErrorIconAlignment = errorIconAlignment; }
        public string Formula { get; set; }
        public string Alias { get; set; }
        public string PropertyName { get; set; }
        public CalcErrorIconAlignment ErrorIconAlignment { get; set; }
    }

    /// <summary>A named value usable in formulas as [Key]; its Formula is evaluated when referenced.</summary>
    public class NamedReference
    {
        public NamedReference() { }
        public NamedReference(string key, string formula) { Key = key; Formula = formula; }
        public NamedReference(string key, string formula, string category, string description) : this(key, formula) { Category = category; Description = description; }
        public string Key { get; set; }
        public string Formula { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
    }

    public class NamedReferencesCollection : IEnumerable<NamedReference>
    {
        readonly List<NamedReference> list = new List<NamedReference>();
        public int Count => list.Count;
        public NamedReference this[int index] => list[index];
        public NamedReference this[string key] => list.Find(named => string.Equals(named.Key, key, StringComparison.OrdinalIgnoreCase));
        public NamedReference Add(NamedReference named) { if (this[named.Key] != null) throw new ArgumentException("Duplicate key " + named.Key); list.Add(named); return named; }
        public NamedReference Add(string key, string formula) => Add(new NamedReference(key, formula));
        public void Remove(NamedReference named) => list.Remove(named);
        public void Clear() => list.Clear();
        public IEnumerator<NamedReference> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Keeps named references and control settings; Calculate evaluates a formula text.</summary>
    public class UltraCalcManager : Component, ISupportInitialize
    {
        readonly Dictionary<object, CalcSettings> settings = new Dictionary<object, CalcSettings>();
        public UltraCalcManager() { }
        public UltraCalcManager(IContainer container) { container?.Add(this); }
        public NamedReferencesCollection NamedReferences { get; } = new NamedReferencesCollection();
        /// <summary>
        /// Settings are only stored and read back: no formula here is ever applied to the control's
        /// property, whereas the library evaluates it and writes the result into that property,
        /// recalculating as referenced values change.
        /// </summary>
        public void SetCalcSettings(object control, CalcSettings calcSettings) => settings[control] = calcSettings;
        public CalcSettings GetCalcSettings(object control) => settings.TryGetValue(control, out var found) ? found : null;
        /// <summary>Evaluates the formula; an unreadable formula throws UltraCalcException, a division by zero or a non-number gives an error value (#DIV/0!, #VALUE!).</summary>
        public UltraCalcValue Calculate(string formula) => Calculate(formula, 0);
        UltraCalcValue Calculate(string formula, int depth)
        {
            if (depth > 32) throw new UltraCalcException("Circular reference");
            try
            {
                return new UltraCalcValue(FormulaEvaluator.Evaluate(formula, name =>
                {
                    var named = NamedReferences[name] ?? throw new UltraCalcException("Unknown reference " + name);
                    var value = Calculate(named.Formula, depth + 1);
                    return value.IsError ? throw new CalcErrorValue((string)value.Value) : value.Value;
                }));
            }
            catch (CalcErrorValue e) { return UltraCalcValue.Error(e.Message); }
            catch (ArgumentOutOfRangeException) { throw new UltraCalcException("Wrong number of arguments"); }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
