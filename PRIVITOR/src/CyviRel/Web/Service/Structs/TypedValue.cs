namespace CyviRel.Web.Service.Structs
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Threading;
    using System.Globalization;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Typed value with display, sorting and serialized representations of the value.
    /// </summary>
    public class TypedValue
    {
        #region Constructors

        /// <summary>
        /// Constructs the value from the COM object.
        /// </summary>
        /// <param name="value">COM object.</param>
        /// <param name="datafunc">Data function used when the value was produced.</param>
        public TypedValue(CyviRelAPI.TypedValue value, CyviRelAPI.MFDataFunction datafunc)
        {
            // DisplayValue starts as the server's own text and is only replaced below for floats,
            // integers, dates and the grouping data functions; every other type keeps it as given.
            DataType = value.DataType;
            DisplayValue = value.DisplayValue;
            // SortingKey stays an empty string unless a grouping data function or a date type sets
            // it, so callers must treat empty as "sort by display value".
            SortingKey = "";
            IsNumberSorting = false;

            // Null, empty and uninitialized values all leave HasValue false and Value null, and
            // return before SerializedValue is set, so SerializedValue stays null for them.
            if (value.IsNULL() || value.IsEmpty() || value.IsUninitialized())
            {
                Value = null;
                return;
            }
            else
            {
                HasValue = true;

                // Detext the actual value instead of "value".
                if (DataType == CyviRelAPI.MFDataType.MFDatatypeLookup)
                    Lookup = new Lookup(value.GetValueAsLookup());
                else if (DataType == CyviRelAPI.MFDataType.MFDatatypeMultiSelectLookup)
                    this.Lookups = Lookup.ParseCollection(value.GetValueAsLookups());
                else if (DataType == CyviRelAPI.MFDataType.MFDatatypeFloating)
                {
                    // The float display uses the UI culture while the grouping branches below use
                    // CurrentCulture; the two can differ on the same thread.
                    CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
                    double dVal = (double)value.Value;

                    Value = value.Value;
                    // Always two decimals, e.g. 3.14159 shows as "3.14" in en-US and "3,14" in
                    // fi-FI, while Value keeps the full double.
                    DisplayValue = dVal.ToString("F2", uiCulture);
                }
                else
                {
                    Value = value.Value;

                    // Additionally set the companion fields for display values and sortable values where those are used by the view standard grouping.
                    // Standard grouping is used when searching with aggregate data functions. That logic is a complete mess in MF clients and it
                    // differs from PWA clients. Basically we render-friendly values in each of the different types of parameters and additionally
                    // store the group by values in a separate field. This way both search results and cross-table views are quite nice to render
                    // and the data doesn't need render-time transformations besides proper culture settings.
                    if (datafunc == CyviRelAPI.MFDataFunction.MFDataFunctionMonth)
                    {
                        if (DataType == CyviRelAPI.MFDataType.MFDatatypeText)
                        {
                            // The month group arrives as text such as "3"; index 3 picks
                            // MonthNames[2], e.g. "March". A value outside 1..12 throws, and
                            // non-numeric text throws FormatException.
                            var monthIndex = int.Parse(Value.ToString());
                            DisplayValue = Thread.CurrentThread.CurrentCulture.DateTimeFormat.MonthNames[monthIndex - 1];
                            // The sorting key is the raw text, so "10" sorts before "2" unless the
                            // consumer compares numerically; IsNumberSorting is not set here.
                            SortingKey = Value.ToString();
                        }
                    }
                    else if (datafunc == CyviRelAPI.MFDataFunction.MFDataFunctionYearAndMonth)
                    {
                        if (DataType == CyviRelAPI.MFDataType.MFDatatypeText)
                        {
                            var str = Value.ToString();
                            // Expects "year-month" text such as "2015-07"; anything without
                            // exactly one dash keeps the server's display value and an empty
                            // sorting key.
                            var parts = str.Split('-');
                            if (parts.Length == 2)
                            {
                                var year = int.Parse(parts[0]);
                                var month = int.Parse(parts[1]);
                                var date = new DateTime(year, month, 1);
                                // e.g. "2015-07" displays as "July 2015" in en-US, per the current
                                // culture's YearMonthPattern.
                                DisplayValue = date.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.YearMonthPattern);
                                SortingKey = Value.ToString();
                            }
                        }
                    }
                    else if (datafunc == CyviRelAPI.MFDataFunction.MFDataFunctionDaysFrom ||
                             datafunc == CyviRelAPI.MFDataFunction.MFDataFunctionDaysTo)
                    {
                        // Days-from and days-to can be negative; the absolute value is used for
                        // sorting so -5 and 5 share key "5", while the display keeps the sign.
                        var numberValue = Convert.ToInt32(Value.ToString());
                        if (numberValue < 0)
                            numberValue *= -1;
                        SortingKey = numberValue.ToString();
                        DisplayValue = value.Value.ToString();
                        // Tells the client to compare SortingKey as a number, so "12" sorts after
                        // "5".
                        IsNumberSorting = true;
                    }
                    else if (datafunc == CyviRelAPI.MFDataFunction.MFDataFunctionFirstLetterRange)
                    {
                        DisplayValue = value.Value.ToString().ToUpper();
                        Hashtable letterToSortingGroup = new Hashtable();

                        // Letter ranges sort by their own text, which is already in alphabetical
                        // order.
                        letterToSortingGroup.Add("A - D", "A - D");
                        letterToSortingGroup.Add("E - H", "E - H");
                        letterToSortingGroup.Add("I - L", "I - L");
                        letterToSortingGroup.Add("M - P", "M - P");
                        letterToSortingGroup.Add("Q - T", "Q - T");
                        letterToSortingGroup.Add("U - Z", "U - Z");
                        // The digit and OTHER groups are mapped to non-letter characters so that,
                        // under ordinal string comparison, they sort after the letter ranges and
                        // in this order.
                        letterToSortingGroup.Add("0 - 9", "²");
                        letterToSortingGroup.Add("OTHER", "■");

                        if (letterToSortingGroup.ContainsKey(DisplayValue))
                        {
                            SortingKey = letterToSortingGroup[DisplayValue].ToString();
                        }
                        else
                        {
                            // Unknown group labels sort by their own uppercased text.
                            SortingKey = DisplayValue;
                        }
                        
                        // Only the display is changed to "Other"; the sorting key keeps the mapped
                        // character so the group still sorts after the others.
                        if (DisplayValue.Equals("OTHER"))
                        {
                            DisplayValue = "Other";
                        }
                    }
                    else if (datafunc == CyviRelAPI.MFDataFunction.MFDataFunctionFirstLetter)
                    {
                        // Single-letter groups are uppercased so that "a" and "A" fall into the
                        // same group and sort key.
                        SortingKey = DisplayValue = value.Value.ToString().ToUpper();
                    }
                    else
                    {
                        if (DataType == CyviRelAPI.MFDataType.MFDatatypeDate || DataType == CyviRelAPI.MFDataType.MFDatatypeTime || DataType == CyviRelAPI.MFDataType.MFDatatypeTimestamp)
                        {
                            // Only take UTC for timestamp to client, otherwise just bluntly pass the
                            // date & time as documents may have wild values. Alternatively we
                            // could generally treat UTC date/times as UTC, local time needs the
                            // date/time to be property offset.
                            if (Value is DateTime)
                            {
                                // The ticks are kept and only the Kind is relabelled as UTC; no
                                // time zone conversion happens.
                                var d = (DateTime)Value;
                                d = new DateTime(d.Ticks, DateTimeKind.Utc);
                                Value = d;
                            }

                            // The sorting key and display are built from the original COM value,
                            // not the relabelled copy above.
                            var dateTime = (DateTime)value.Value;
                            SortingKey = dateTime.Ticks.ToString();
                            if (DataType == CyviRelAPI.MFDataType.MFDatatypeDate)
                                DisplayValue = dateTime.ToShortDateString();
                            if (DataType == CyviRelAPI.MFDataType.MFDatatypeTime)
                                DisplayValue = dateTime.ToShortTimeString();
                            if (DataType == CyviRelAPI.MFDataType.MFDatatypeTimestamp)
                            {
                                // X-Timezone is an offset in minutes added to the displayed
                                // timestamp; e.g. "120" shows 10:00 UTC as 12:00. A missing or
                                // non-numeric header leaves UTC. This needs a live HttpContext and
                                // fails outside a request.
                                var timezoneHeader = System.Web.HttpContext.Current.Request.Headers["X-Timezone"];
                                int timezoneOffset;
                                if (!String.IsNullOrEmpty(timezoneHeader) && int.TryParse(timezoneHeader, out timezoneOffset))
                                    dateTime = dateTime.AddMinutes(timezoneOffset);
                                // This display is read back by ToMFType, which parses it and
                                // subtracts the same offset, so the two must stay in the same
                                // format and culture.
                                DisplayValue = dateTime.ToShortDateString() + " " + dateTime.ToShortTimeString();
                            }
                        }
                        if (DataType == CyviRelAPI.MFDataType.MFDatatypeInteger || DataType == CyviRelAPI.MFDataType.MFDatatypeInteger64)
                        {
                            DisplayValue = value.Value.ToString();
                        }
                    }
                }
            }

            // Serialize the actual value.
            SerializedValue = PRIVITOR.TypedValueConverter.EncodeURIPart(PRIVITOR.TypedValueConverter.ToString(value));
        }

        /// <summary>
        /// Plain values carry no data function, so none of the grouping rewrites apply.
        /// </summary>
        public TypedValue(CyviRelAPI.TypedValue value)
            : this(value, CyviRelAPI.MFDataFunction.MFDataFunctionNoOp)
        {

        }

        /// <summary>
        /// Constructs and empty instance of the class.
        /// </summary>
        public TypedValue() { }

        #endregion

        #region Public functions

        /// <summary>
        /// Constructs the COM object from the C# object.
        /// </summary>
        /// <returns>Equivalent CyviRelAPI.TypedValue.</returns>
        public CyviRelAPI.TypedValue ToMFType()
        {
            // Rebuilds the COM value from DataType and Value only; DisplayValue is used for
            // timestamps alone, and SortingKey never.
            CyviRelAPI.TypedValue value = new CyviRelAPI.TypedValue();
            object newValue;
            switch (DataType)
            {
                case CyviRelAPI.MFDataType.MFDatatypeFloating:
                    // Store the Value as double
                    object valFloating = this.Value;
                    // Values posted by clients may arrive as strings; these are parsed with the
                    // invariant culture, so "1.5" is accepted and "1,5" throws.
                    if (valFloating != null && !(valFloating is Double))
                    {
                        string sVal = valFloating.ToString();

                        try
                        {
                            // Use InvariantCulture after UI values have been parsed, to be safe and non-localizable
                            double result = double.Parse(sVal, CultureInfo.InvariantCulture);
                            valFloating = result;
                        }
                        catch (FormatException ex)
                        {
                            // The FormatException message is the one the client sees for a float
                            // that cannot be parsed.
                            throw new FormatException("Please enter a valid real number", ex);
                        }
                    }

                    newValue = valFloating;
                    break;
                case CyviRelAPI.MFDataType.MFDatatypeInteger:
                case CyviRelAPI.MFDataType.MFDatatypeBoolean:
                case CyviRelAPI.MFDataType.MFDatatypeText:
                case CyviRelAPI.MFDataType.MFDatatypeMultiLineText:
                case CyviRelAPI.MFDataType.MFDatatypeInteger64:
                    // These types pass Value straight to SetValue with no conversion, so the
                    // posted type must already match what the COM object accepts.
                    newValue = this.Value;
                    break;
                case CyviRelAPI.MFDataType.MFDatatypeLookup:
                    // Transfer the values back and set the ValueType to be lookup.
                    if (this.Lookup != null)
                        newValue = this.Lookup.ToMFType();
                    else
                        newValue = null;
                    break;
                case CyviRelAPI.MFDataType.MFDatatypeMultiSelectLookup:
                    if (this.Lookups != null)
                    {
                        newValue = Lookup.ParseCollection(this.Lookups);
                    }
                    else
                        newValue = null;
                    break;

                case CyviRelAPI.MFDataType.MFDatatypeDate:
                case CyviRelAPI.MFDataType.MFDatatypeTime:
                    if (Value != null)
                    {
                        DateTime d = DateTime.Now;
                        if (Value is DateTime)
                            d = (DateTime)Value;
                        else
                            d = DateTime.Parse((string)Value, 
                                CultureInfo.InvariantCulture, 
                                DateTimeStyles.AssumeUniversal);

                        // Always interpret date/times in UTC.
                        d = d.ToUniversalTime();
                        newValue = d;
                    }
                    else 
                        newValue = null;
                    break;

                case CyviRelAPI.MFDataType.MFDatatypeTimestamp:
                    if (Value != null)
                    {
                        DateTime d = DateTime.Now;
                        // A DateTime Value is ignored here and the time is re-read from
                        // DisplayValue in the current culture, so the offset added for display is
                        // undone below. A string Value is parsed as UTC and not offset.
                        if (Value is DateTime)
                            d = DateTime.Parse(this.DisplayValue);
                        else
                            d = DateTime.Parse((string)Value,
                                CultureInfo.InvariantCulture,
                                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);

                        var timezoneHeader = System.Web.HttpContext.Current.Request.Headers["X-Timezone"];
                        int timezoneOffset;
                        if (Value is DateTime && !String.IsNullOrEmpty(timezoneHeader) && int.TryParse(timezoneHeader, out timezoneOffset))
                            d = d.AddMinutes(-timezoneOffset);
                        newValue = d;
                    }
                    else
                        newValue = null;
                    break;

                default:
                    // Unhandled types such as files or ACLs cannot be written back and fail loudly
                    // instead of being set to a wrong value.
                    throw new System.NotImplementedException(
                        String.Format("Datatype {0} not implemented", this.DataType)
                    );
            }

            if (newValue != null)
                value.SetValue(DataType, newValue);
            else
                value.SetValueToNULL(DataType);

            return value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the actual, typed value of the variant.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// A lookup instance if the value is of type lookup.
        /// </summary>
        public Lookup Lookup { get; set; }

        /// <summary>
        /// A list of lookups if the value is of type multiselect lookup.
        /// </summary>
        public Lookup[] Lookups { get; set; }

        /// <summary>
        /// Flag for field "HasValue".
        /// </summary>
        [DefaultValue(false)]
        public bool HasValue { get; set; }

        /// <summary>
        /// A display string for the value.
        /// </summary>
        public string DisplayValue { get; set; }

        /// <summary>
        /// Property containing a serialized representation of the value.
        /// </summary>
        public string SerializedValue { get; set; }

        /// <summary>
        /// The data type of the property.
        /// </summary>
        public CyviRelAPI.MFDataType DataType { get; set; }

        /// <summary>
        /// For special sorting purposes - when we, for example, want to sort stuff in a manner suitable for the query does not return properly sortable values.
        /// </summary>
        public string SortingKey { get; set; }

        /// <summary>
        /// If true, the sorting key should be compared as number value instead of a string
        /// </summary>
        [DefaultValue(false)]
        public bool IsNumberSorting { get; set; }

        /// <summary>
        /// Indicates that the value is set automatically.
        /// </summary>
        public bool HasAutomaticPermission { get; set; }

        #endregion
    }
}
