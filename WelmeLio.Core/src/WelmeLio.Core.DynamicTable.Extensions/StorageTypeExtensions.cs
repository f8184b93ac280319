/*
 * Maps column storage types to .NET types and back, and converts loose values, usually text, into
 * a storage type's .NET type. TryConvertType picks its target through ToSystemType and then tries,
 * in order: passing the value through, formatting it as text, parsing text specially for TimeSpan
 * and bool, and finally a general conversion in the current culture. GetConvertedTypedValue wraps
 * it and gives null on failure, the same result a null input gives.
 */
using System;
using System.Globalization;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Extensions
{
    /// <summary>Value conversion for the column storage types.</summary>
    public static class StorageTypeExtensions
    {
        /// <summary>
        /// Several storage types share one .NET type (Int64, Integer and Indexed all give long),
        /// and any unlisted storage type falls to string.
        /// </summary>
        internal static Type ToSystemType(this Column.StorageType type)
        {
            switch (type)
            {
                case Column.StorageType.Int16: return typeof(short);
                case Column.StorageType.Int32: return typeof(int);
                case Column.StorageType.Int64:
                case Column.StorageType.Integer:
                case Column.StorageType.Indexed: return typeof(long);
                case Column.StorageType.Decimal: return typeof(decimal);
                case Column.StorageType.Double: return typeof(double);
                case Column.StorageType.Float: return typeof(float);
                case Column.StorageType.Boolean: return typeof(bool);
                case Column.StorageType.Date:
                case Column.StorageType.DatePoint: return typeof(DateTime);
                case Column.StorageType.Time:
                case Column.StorageType.Duration: return typeof(TimeSpan);
                case Column.StorageType.Stored: return typeof(object);
                default: return typeof(string);
            }
        }

        /// <summary>The storage type for values of a .NET type (Stored for other types).</summary>
        internal static Column.StorageType ToStorageType(this Type type)
        {
            // Type.GetTypeCode gives Object for TimeSpan, so TimeSpan is caught in the default
            // case; types such as byte or uint also land there and become Stored. The mapping back
            // is not one-to-one: long gives Int64, never Integer or Indexed.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.String: return Column.StorageType.String;
                case TypeCode.Int16: return Column.StorageType.Int16;
                case TypeCode.Int32: return Column.StorageType.Int32;
                case TypeCode.Int64: return Column.StorageType.Int64;
                case TypeCode.Decimal: return Column.StorageType.Decimal;
                case TypeCode.Double: return Column.StorageType.Double;
                case TypeCode.Single: return Column.StorageType.Float;
                case TypeCode.Boolean: return Column.StorageType.Boolean;
                case TypeCode.DateTime: return Column.StorageType.Date;
                default: return type == typeof(TimeSpan) ? Column.StorageType.Duration : Column.StorageType.Stored;
            }
        }

        /// <summary>The value converted to the type, or null when it cannot be.</summary>
        public static object GetConvertedTypedValue(this Column.StorageType type, object value) =>
            type.TryConvertType(value, out var converted) ? converted : null;

        /// <summary>
        /// Converts value to the type's system type: null stays null, text is parsed in the current
        /// culture (blank text becomes null for non-text types). False when it cannot be converted.
        /// </summary>
        public static bool TryConvertType(this Column.StorageType type, object value, out object converted)
        {
            converted = null;
            // Null and DBNull count as success with a null result.
            if (value == null || value is DBNull) return true;

            var target = type.ToSystemType();
            // A Stored target accepts any value, and a value already of the target type is
            // returned as is.
            if (target == typeof(object) || target.IsInstanceOfType(value))
            {
                converted = value;
                return true;
            }

            if (target == typeof(string))
            {
                // Culture matters here: 1.5 becomes "1,5" in a culture that uses a decimal comma.
                converted = value is IFormattable f ? f.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
                return true;
            }

            if (value is string text)
            {
                text = text.Trim();
                // Text that is blank after trimming converts to null and still counts as success.
                if (text.Length == 0) return true;
                if (target == typeof(TimeSpan))
                {
                    if (!TimeSpan.TryParse(text, CultureInfo.CurrentCulture, out var span)) return false;
                    converted = span;
                    return true;
                }
                if (target == typeof(bool))
                {
                    // bool.TryParse takes "true" or "false" in any case; "1" and "0" are also
                    // accepted, while text such as "yes" fails.
                    if (bool.TryParse(text, out var flag)) converted = flag;
                    else if (text == "1" || text == "0") converted = text == "1";
                    else return false;
                    return true;
                }
                // The trimmed text continues to the general conversion, so " 42 " becomes 42 for
                // an Int32 column.
                value = text;
            }

            try
            {
                // A non-text value bound for TimeSpan is first turned into text, so the int 5 is
                // parsed as "5", which is five days. Other targets use ChangeType, which rounds
                // 2.5 to 2 for Int32.
                converted = value is TimeSpan || target == typeof(TimeSpan)
                    ? (object)TimeSpan.Parse(Convert.ToString(value, CultureInfo.CurrentCulture), CultureInfo.CurrentCulture)
                    : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                // Only format, cast and overflow errors report failure, for example 70000 to
                // Int16; any other exception still propagates.
                converted = null;
                return false;
            }
        }
    }
}
