// Stand-in for the EViL validation attributes (namespace EvilAttributes), written from the
// attributes the business objects carry: each rule checks the value of the property it decorates.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace EvilAttributes
{
    /// <summary>Base of every rule: a message and a test of the property value.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public abstract class ValidationAttribute : Attribute
    {
        protected ValidationAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }

        /// <summary>True when <paramref name="value"/> keeps the rule; <paramref name="instance"/> is the object that holds it.</summary>
        public abstract bool IsValid(object value, object instance);

        protected static object ReadMember(object instance, string name)
        {
            Type type = instance.GetType();
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
                return property.GetValue(instance, null);
            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
                return field.GetValue(instance);
            throw new ArgumentException("No existe el miembro " + name + " en " + type.Name);
        }

        protected static string AsText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected static bool IsNumber(object value)
        {
            return value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal;
        }
    }

    /// <summary>The value must be there: not null and, for text, not empty.</summary>
    public class ValidateRequiredAttribute : ValidationAttribute
    {
        public ValidateRequiredAttribute(string message) : base(message) { }

        public override bool IsValid(object value, object instance)
        {
            return value != null && !(value is string && ((string)value).Length == 0);
        }
    }

    /// <summary>Text may not be null, empty or only blanks.</summary>
    public class ValidateNotBlankStringAttribute : ValidationAttribute
    {
        public ValidateNotBlankStringAttribute(string message) : base(message) { }

        public override bool IsValid(object value, object instance)
        {
            return !string.IsNullOrWhiteSpace(AsText(value));
        }
    }

    /// <summary>The value may not be longer than the maximum: the characters of a text, the digits of a
    /// number (sign, point and trailing decimal zeros not counted). Other values have no length.</summary>
    public class ValidateMaxLengthAttribute : ValidationAttribute
    {
        public ValidateMaxLengthAttribute(int maxLength, string message) : base(message)
        {
            MaxLength = maxLength;
        }

        public int MaxLength { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            if (IsNumber(value))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture)
                    .ToString("0.############################", CultureInfo.InvariantCulture)
                    .Replace("-", "").Replace(".", "").Length <= MaxLength;
            return !(value is string) || ((string)value).Length <= MaxLength;
        }
    }

    /// <summary>As ValidateMaxLength, but the value that stands for null always passes.</summary>
    public class ValidateMaxLengthOrNullAttribute : ValidateMaxLengthAttribute
    {
        public ValidateMaxLengthOrNullAttribute(int maxLength, object nullValue, string message) : base(maxLength, message)
        {
            NullValue = nullValue;
        }

        public object NullValue { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            if (value != null && NullValue != null && IsNumber(value) && IsNumber(NullValue)
                && Convert.ToDecimal(value) == Convert.ToDecimal(NullValue))
                return true;
            return base.IsValid(value, instance);
        }
    }

    /// <summary>A number may not be greater than the maximum.</summary>
    public class ValidateMaxValueAttribute : ValidationAttribute
    {
        public ValidateMaxValueAttribute(double maxValue, string message) : base(message)
        {
            MaxValue = maxValue;
        }

        public double MaxValue { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            return value == null || Convert.ToDouble(value, CultureInfo.InvariantCulture) <= MaxValue;
        }
    }

    /// <summary>A number may not be less than the minimum.</summary>
    public class ValidateMinValueAttribute : ValidationAttribute
    {
        public ValidateMinValueAttribute(double minValue, string message) : base(message)
        {
            MinValue = minValue;
        }

        public double MinValue { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            return value == null || Convert.ToDouble(value, CultureInfo.InvariantCulture) >= MinValue;
        }
    }

    /// <summary>A number must be greater than zero, or not negative when zero is allowed.</summary>
    public class ValidatePositiveNumberAttribute : ValidationAttribute
    {
        public ValidatePositiveNumberAttribute(string message) : this(false, message) { }

        public ValidatePositiveNumberAttribute(bool allowZero, string message) : base(message)
        {
            AllowZero = allowZero;
        }

        public bool AllowZero { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            if (value == null)
                return true;
            decimal number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return AllowZero ? number >= 0 : number > 0;
        }
    }

    /// <summary>Text must match the regular expression.</summary>
    public class ValidateRegexAttribute : ValidationAttribute
    {
        public ValidateRegexAttribute(string pattern, string message) : base(message)
        {
            Pattern = pattern;
        }

        public string Pattern { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            return Regex.IsMatch(AsText(value) ?? string.Empty, Pattern);
        }
    }

    /// <summary>Text must contain the given piece (e.g. "@" in an e-mail).</summary>
    public class ValidateStringOcurrsOnAttribute : ValidationAttribute
    {
        public ValidateStringOcurrsOnAttribute(string text, string message) : base(message)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            return (AsText(value) ?? string.Empty).Contains(Text);
        }
    }

    /// <summary>A date may not hold the empty date (DateTime.MinValue); the name is the field's label.</summary>
    public class ValidateDateTimeNullValueAttribute : ValidationAttribute
    {
        public ValidateDateTimeNullValueAttribute(string fieldName, string message) : base(message)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            return !(value is DateTime) || (DateTime)value != DateTime.MinValue;
        }
    }

    /// <summary>The value is required when another member of the object equals the given text;
    /// with numericZeroIsEmpty a number 0 counts as missing.</summary>
    public class ValidateRequiredIfEqualsAttribute : ValidationAttribute
    {
        public ValidateRequiredIfEqualsAttribute(string otherMember, string otherValue, string message)
            : this(otherMember, otherValue, false, message) { }

        public ValidateRequiredIfEqualsAttribute(string otherMember, string otherValue, bool numericZeroIsEmpty, string message)
            : base(message)
        {
            OtherMember = otherMember;
            OtherValue = otherValue;
            NumericZeroIsEmpty = numericZeroIsEmpty;
        }

        public string OtherMember { get; private set; }
        public string OtherValue { get; private set; }
        public bool NumericZeroIsEmpty { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            if (AsText(ReadMember(instance, OtherMember)) != OtherValue)
                return true;
            if (NumericZeroIsEmpty && IsNumber(value))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0;
            return value != null && AsText(value).Length > 0;
        }
    }

    /// <summary>The value may not be greater than another member of the same object.</summary>
    public class ValidateLessThanOrEqualToAttribute : ValidationAttribute
    {
        public ValidateLessThanOrEqualToAttribute(string otherMember, string message) : base(message)
        {
            OtherMember = otherMember;
        }

        public string OtherMember { get; private set; }

        public override bool IsValid(object value, object instance)
        {
            object other = ReadMember(instance, OtherMember);
            if (value == null || other == null)
                return true;
            if (IsNumber(value) && IsNumber(other))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) <= Convert.ToDecimal(other, CultureInfo.InvariantCulture);
            return Comparer.Default.Compare(value, other) <= 0;
        }
    }
}
