using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyviRel.PDFConverter
{
    /// <summary>
    /// Fields are laid out in declaration order with 1-byte packing for COM callers. Reordering or
    /// inserting fields changes the layout those callers see.
    /// </summary>
    [System.Serializable]
    [Guid("5D3120BA-E31E-5EFA-8D6C-454919CEE439")]
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PDFOptions
    {
        /// <summary>
        /// <para>Create/validate the file so that it complies with ISO 19005-1 (PDF/A-1b). In other words, the PDFA1b option is for long term preservation.</para>
        /// </summary>
		public bool PDFA1b;
        /// <summary>
        /// <para>Specifies permissions allowed for PDF file (only establishes values defined in PDFPermissions).</para>
        /// </summary>
		public uint Permissions;
        /// <summary>
        /// <para>The password required to open the document itself. Null means no password.</para>
        /// </summary>
		public string UserPassword;
        /// <summary>
        /// The password required to change document permission and passwords. Null means no password.
        /// </summary>
		public string MasterPassword;
        /// <summary>
        /// <para>Returns true if "Permissions" has been modified or a user password is set -> SetPermissions method in C# Aspose.PDF-library needs to be called.</para>
        /// </summary>
        public bool RequiresSettingPermissions()
        {
            // uint.MaxValue sets every permission bit and is treated as unmodified. A master
            // password on its own does not trigger this.
            return Permissions != uint.MaxValue || ((UserPassword != null) && (!string.IsNullOrEmpty(UserPassword)));
        }
        /// <summary>
        /// Returns true of "Permissions" contains the given PdfPermission
        /// </summary>
        /// <param name="permission">PdfPermission to test.</param>
        public bool HasPermission(PDFPermissions permission) {
            // None is excluded because masking with zero always matches. A permission made of
            // several bits counts only when all of its bits are set.
            if(permission != PDFPermissions.Deny && (this.Permissions & (uint)permission) == (uint)permission) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns all the present permissions in this "Permissions" configuration for quick iteration.
        /// </summary>
        public IEnumerable<PDFPermissions> GetPermissions()
        {
            // Yields every enum member whose bits are all present, and never yields None.
            foreach (PDFPermissions perm in Enum.GetValues(typeof(PDFPermissions))) {
                if (HasPermission(perm)) {
                    yield return perm;
                }
            }
        }
    }
}
