using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;


namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Creates primitive type that allows null values. In order to get proper deserialization,
    /// Value-field is public -- probably it's possible to bypass this somehow.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class PrimitiveType<T>
    {
        public PrimitiveType(T value)
        {
            this.Value = value;
        }

        public PrimitiveType()
        {
        }

        public T Value;

        /// <summary>
        /// Converting a null wrapper to T throws NullReferenceException.
        /// </summary>
        public static implicit operator T(PrimitiveType<T> value)
        {
            return value.Value;
        }
        /// <summary>
        /// Every assignment of a T value creates a new wrapper object.
        /// </summary>
        public static implicit operator PrimitiveType<T>(T value)
        {
            return new PrimitiveType<T>(value);
        }
    }

    /// <summary>
    /// Identifies a particular instance of a type in CyviRel.
    /// </summary>
    [Serializable]
    public class ObjID
    {
        /// <summary>
        /// Internal identifier of an instance.
        /// </summary>
        public int ID;
        /// <summary>
        /// Internal identifier of the instance's type.
        /// </summary>
        public int Type;

        public ObjID(CyviRelAPI.ObjID objId)
        {
            ID = objId.ID;
            Type = objId.Type;
        }

        public ObjID()
        {
        }

        /// <summary>
        /// Converts this class back to a COM version.
        /// </summary>
        /// <returns>COM-interface version of the object identifier</returns>
        public CyviRelAPI.ObjID toMFType()
        {
            CyviRelAPI.ObjID objId = new CyviRelAPI.ObjID();
            objId.ID = ID;
            objId.Type = Type;
            return objId;
        }
    }

    public class Lookup
    {
        public Lookup(CyviRelAPI.Lookup lookup)
        {
            Item = lookup.Item;
            DisplayValue = lookup.GetFormattedDisplayValue(true, true, true);
            Hidden = lookup.Hidden;
            Version = lookup.Version;
            Deleted = lookup.Deleted;
        }

        public Lookup()
        {
        }

        public int Item;
        public int Version;
        [DefaultValue(false)]
        public Boolean Deleted;
        public string DisplayValue;
        [DefaultValue(false)]
        public bool Hidden;

        public static Lookup[] ParseCollection(CyviRelAPI.Lookups lookups)
        {
            List<Lookup> values;

            if (lookups != null)
            {
                // A null COM collection gives an empty array rather than null.
                values = new List<Lookup>(lookups.Count);
                foreach (CyviRelAPI.Lookup value in lookups)
                {
                    values.Add(new Lookup(value));
                }
            }
            else
            {
                values = new List<Lookup>();
            }
            return values.ToArray();
        }

        public static CyviRelAPI.Lookups ParseCollection(Lookup[] lookups)
        {
            if (lookups == null)
            {
                return null;
            }

            CyviRelAPI.Lookups mfLookups = new CyviRelAPI.Lookups();

            foreach (Lookup lookup in lookups)
            {
                // -1 as the index appends the lookup to the end of the collection.
                mfLookups.Add(-1, lookup.ToMFType());
            }
            return mfLookups;
        }

        /// <summary>
        /// Only Item, DisplayValue and Version are copied back; Hidden and Deleted are not carried
        /// over.
        /// </summary>
        public CyviRelAPI.Lookup ToMFType()
        {
            CyviRelAPI.Lookup result = new CyviRelAPI.Lookup();

            result.Item = Item;
            result.DisplayValue = DisplayValue;
            result.Version = Version;

            return result;
        }
    }
}
