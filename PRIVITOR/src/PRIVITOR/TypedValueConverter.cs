using System;
using System.Globalization;
using System.Linq;
using CyviRelAPI;

namespace PRIVITOR
{
    /// <summary>
    /// Writes typed values as text, as they stand in REST paths and queries, and reads them back.
    /// </summary>
    public static class TypedValueConverter
    {
        /// <summary>
        /// The value as text: ids for lookups (comma-separated for several), ISO forms for dates
        /// and times, invariant numbers; an empty value is an empty string.
        /// </summary>
        public static string ToString(TypedValue value)
        {
            if (value == null || value.IsNULL())
                return "";
            switch (value.DataType)
            {
                case MFDataType.MFDatatypeLookup:
                case MFDataType.MFDatatypeMultiSelectLookup:
                    return string.Join(",", value.GetValueAsLookups().Cast<Lookup>().Select(l => l.Item.ToString(CultureInfo.InvariantCulture)));
                case MFDataType.MFDatatypeDate:
                    return ((DateTime)value.Value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeTime:
                    return ((DateTime)value.Value).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeTimestamp:
                    return ((DateTime)value.Value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                case MFDataType.MFDatatypeBoolean:
                    return (bool)value.Value ? "true" : "false";
                default:
                    return Convert.ToString(value.Value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Reads a value written by ToString; an empty string is an empty value.
        /// </summary>
        public static TypedValue ToValue(string text, MFDataType dataType)
        {
            TypedValue value = new TypedValueClass();
            if (string.IsNullOrEmpty(text))
                value.SetValueToNULL(dataType);
            else if (dataType == MFDataType.MFDatatypeMultiSelectLookup)
                value.SetValue(dataType, text.Split(',').Select(id => int.Parse(id, CultureInfo.InvariantCulture)).ToArray());
            else
                value.SetValue(dataType, text);
            return value;
        }

        /// <summary>
        /// Escapes text to stand in one segment of a path.
        /// </summary>
        public static string EncodeURIPart(string text)
        {
            return Uri.EscapeDataString(text ?? "");
        }

        public static string DecodeURIPart(string text)
        {
            return Uri.UnescapeDataString(text ?? "");
        }
    }
}
