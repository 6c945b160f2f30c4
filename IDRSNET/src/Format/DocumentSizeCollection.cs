/*
 * Typed list of eDocumentSize values built on CollectionBase: entries sit in List as boxed enums
 * and each accessor casts them back. ToUnmanagedType copies the list into a native Int32 array so
 * it can be passed to native code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IDRSNET;


namespace IDRSNET.Format
{
    public class DocumentSizeCollection : CollectionBase
    {
        public DocumentSizeCollection()
        {
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public OutputParameters.eDocumentSize this[int index]
        {
            get { return (OutputParameters.eDocumentSize)this.List[index]; }
            set { this.List[index] = value; }
        }

        public int Add(OutputParameters.eDocumentSize value)
        {
            return this.List.Add(value);
        }

        public int IndexOf(OutputParameters.eDocumentSize value)
        {
            return this.List.IndexOf(value);
        }

        public void Insert(int index, OutputParameters.eDocumentSize value)
        {
            this.List.Insert(index, value);
        }

        public void Remove(OutputParameters.eDocumentSize value)
        {
            this.List.Remove(value);
        }

        public bool Contains(OutputParameters.eDocumentSize value)
        {
            return this.List.Contains(value);
        }

        internal unsafe Int32* ToUnmanagedType()
        {
            int i;
            // Count << 2 is Count * 4 bytes, one Int32 per entry, so three sizes need 12 bytes.
            // The block comes from AllocHGlobal, so the caller owns it and must release it with
            // Marshal.FreeHGlobal.
            var pEnums = (Int32*)Marshal.AllocHGlobal(Count << 2);

            for (i = 0; i < Count; ++i)
            {
                // Each enum is written as its numeric value, so A4Landscape becomes 32772.
                pEnums[i] = (Int32)this[i];
            }

            return pEnums;
        }
    }
}
