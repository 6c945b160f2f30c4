using System;
using System.Collections.Generic;

namespace PRIVITOR
{
    /// <summary>
    /// Provides mappings between different string representations and corresponding object.
    /// </summary>
    public static class Mappings
    {
        /// <summary>
        /// Provides mapping between search flags and characters.
        /// </summary>
        public static Dictionary<Char, CyviRelAPI.MFFullTextSearchFlags> searchFrom = new Dictionary<Char, CyviRelAPI.MFFullTextSearchFlags>()
        {          
            {'m', (CyviRelAPI.MFFullTextSearchFlags)0x10000000},
            {'f', (CyviRelAPI.MFFullTextSearchFlags)0x20000000},
            {'b', (CyviRelAPI.MFFullTextSearchFlags)0x20000000 | (CyviRelAPI.MFFullTextSearchFlags)0x10000000},
        };

        /// <summary>
        /// Provides mapping between search flags and characters.
        /// </summary>
        public static Dictionary<Char, CyviRelAPI.MFFullTextSearchFlags> matchWords = new Dictionary<Char, CyviRelAPI.MFFullTextSearchFlags>()
        {          
            {'a', (CyviRelAPI.MFFullTextSearchFlags)0x00020000},
            {'n', (CyviRelAPI.MFFullTextSearchFlags)0x00040000},
            {'b', 0 }
        };

        /// <summary>
        /// Keys are single lowercase characters, and the indexer throws KeyNotFoundException for
        /// any other key. Like the search flag maps above, this is a mutable public static field
        /// shared by every caller, so changes at runtime affect all lookups.
        /// </summary>
        public static Dictionary<Char, CyviRelAPI.MFDataFunction> dataFunctions = new Dictionary<Char, CyviRelAPI.MFDataFunction>()
        {
            {'d', (CyviRelAPI.MFDataFunction)4},
            {'m', (CyviRelAPI.MFDataFunction)5},
            {'l', (CyviRelAPI.MFDataFunction)8}
        };
    }
}
