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

        /// <summary>
        /// Converts this value back to the vault's type.
        /// </summary>
        public CyviRelAPI.PropertyValue toMFType()
        {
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

        public static CyviRelAPI.PropertyValues ParseProperties(IEnumerable<PropertyValue> values)
        {
            var result = new CyviRelAPI.PropertyValuesClass();
            foreach (PropertyValue value in values)
                result.Add(-1, value.toMFType());
            return result;
        }
    }
}
