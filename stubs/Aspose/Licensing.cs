// Stand-in for the licence check that every Aspose library makes in License.SetLicense.
// There is no licence here, so the check always refuses, as the real one does without a valid
// licence file; nothing can pass it.
using System;

namespace Aspose
{
    internal static class Licensing
    {
        internal static Exception Refuse(string library, string licenseName)
        {
            return new InvalidOperationException(
                $"{library}: no valid licence file \"{licenseName}\" was found, so the library is not licensed.");
        }
    }
}
