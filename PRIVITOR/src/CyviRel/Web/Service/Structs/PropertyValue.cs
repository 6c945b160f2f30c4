/*
 * Converts property values between the vault's types and this serializable form. There are
 * ParseProperties overloads for plain values, for values filtered by read permission and for
 * display values without the hidden ones. Another overload goes back to a vault collection through
 * toMFType. The two constructors differ only in where they read the typed value from.
 */
using System;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// The value of one property of an object.
    /// </summary>
    [Serializable]
    public class PropertyValue
    {
        public int PropertyDef;
        public TypedValue TypedValue;

        public PropertyValue()
        {
        }

        public PropertyValue(CyviRelAPI.PropertyValue value)
        {
            PropertyDef = value.PropertyDef;
            TypedValue = new TypedValue(value.TypedValue);
        }

        public PropertyValue(CyviRelAPI.PropertyValueForDisplay value)
        {
            PropertyDef = value.PropertyDef;
            // A display value keeps its typed value in Value, not TypedValue.
            TypedValue = new TypedValue(value.Value);
        }

        /// <summary>
        /// Converts this value back to the vault's type.
        /// </summary>
        public CyviRelAPI.PropertyValue toMFType()
        {
            // A new vault object is built on each call, so the result does not share state with
            // this instance.
            var value = new CyviRelAPI.PropertyValueClass();
            value.PropertyDef = PropertyDef;
            value.TypedValue = TypedValue.ToMFType();
            return value;
        }

        public static PropertyValue[] ParseProperties(IEnumerable<CyviRelAPI.PropertyValue> values)
        {
            var result = new List<PropertyValue>();
            foreach (CyviRelAPI.PropertyValue value in values)
                result.Add(new PropertyValue(value));
            return result.ToArray();
        }

        /// <summary>
        /// Converts the values whose property definition the session may read.
        /// </summary>
        public static PropertyValue[] ParseProperties(CyviRelAPI.PropertyValues values, MivaLia.LogicContext context)
        {
            // The session is fetched once, but the property definition is fetched again for each
            // value.
            var session = context.Vault.SessionInfo;
            var result = new List<PropertyValue>();
            foreach (CyviRelAPI.PropertyValue value in values)
            {
                // A value is kept only when the session may read its property definition. For
                // example, of three values where one definition denies read, two are returned.
                if (new Permissions(context.Vault.PropertyDefOperations.GetPropertyDef(value.PropertyDef), session).CanRead)
                    result.Add(new PropertyValue(value));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Converts the values that are shown, leaving out the hidden ones.
        /// </summary>
        public static PropertyValue[] ParseProperties(CyviRelAPI.PropertyValuesForDisplay values)
        {
            var result = new List<PropertyValue>();
            foreach (CyviRelAPI.PropertyValueForDisplay value in values)
            {
                // Hidden values are dropped. Everything else is kept in order.
                if (!value.Hidden)
                    result.Add(new PropertyValue(value));
            }
            return result.ToArray();
        }

        public static CyviRelAPI.PropertyValues ParseProperties(IEnumerable<PropertyValue> values)
        {
            var result = new CyviRelAPI.PropertyValuesClass();
            // The values are added in the order they are enumerated, and an empty input gives an
            // empty vault collection.
            foreach (PropertyValue value in values)
                result.Add(-1, value.toMFType());
            return result;
        }
    }
}
