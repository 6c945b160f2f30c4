/*
 * Typed list of Page objects built on CollectionBase, with each entry cast back from List when it
 * is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IDRSNET;


namespace IDRSNET
{
    public class PageCollection : CollectionBase
    {
        public PageCollection()
        {
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public Page this[int index]
        {
            get { return (Page)this.List[index]; }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Add returns the new entry's index. CollectionBase rejects null with
        /// ArgumentNullException, and duplicates are kept, so IndexOf returns the first match, or
        /// -1 if there is none.
        /// </summary>
        public int Add(Page value)
        {
            return this.List.Add(value);
        }

        public int IndexOf(Page value)
        {
            return this.List.IndexOf(value);
        }

        public void Insert(int index, Page value)
        {
            this.List.Insert(index, value);
        }

        public void Remove(Page value)
        {
            this.List.Remove(value);
        }

        public bool Contains(Page value)
        {
            return this.List.Contains(value);
        }
    }
}
