using System;
using System.Globalization;
using System.Linq;

namespace PRIVITOR.Utils
{
	public class ErrorHelper
	{
		private const uint SEVERITY_ERROR = 0x00000001;
		private const uint FACILITY_ITF = 4;

		/// <summary>
		/// Decodes the error-code from an Unmanaged COM API exception.
		/// </summary>
		public static uint ExtractCyviRelErrorCode(string sErrorMessage)
		{
			// The code is read from messages with a ".cpp, " source location followed by "
			// (0x...)"; any other shape gives 0.
			int p = sErrorMessage.IndexOf(".cpp, ", StringComparison.Ordinal);
			if (p == -1)
				return 0;

			// The hex code is searched for only after the source location, so an earlier "(0x" in
			// the text is ignored.
			int p2 = sErrorMessage.IndexOf(" (0x", p, StringComparison.Ordinal);
			if (p2 == -1)
				return 0;
			p2 += 2; // skip " ("

			p = sErrorMessage.IndexOf(")", p2, StringComparison.Ordinal);
			if (p == -1)
				return 0;

			// 0x xxxxxxxx
			return GetCyviRelErrorCode(sErrorMessage.Substring(p2, p - p2));
		}

		public static uint GetCyviRelErrorCode(uint hr)
		{
			// cancels out these flags: SEVERITY_ERROR, FACILITY_ITF and flag 0x100 (not in use on CyviRel 5.0)
			// warning! 0x00000200L is flag which is included in FACILITY_ITF. CyviRel 5.0 doesn't use it -->
			// --> no need to distinguish between cyvirel codes and codes from other ifc
			const uint CYVIREL_UNIQUE_ERROR_CODE_BASE = (SEVERITY_ERROR << 31) + (FACILITY_ITF << 16) + 0x0100;

			hr = hr ^ CYVIREL_UNIQUE_ERROR_CODE_BASE;

			return hr;
		}

		public static uint GetCyviRelErrorCode(string sCode)
		{
			uint nCode;
			// The "0x" prefix is skipped; unparsable text leaves 0, which means no code.
			UInt32.TryParse(sCode.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out nCode);
			if (nCode != 0)
				return GetCyviRelErrorCode(nCode);
			return 0;
		}

		static public int GetHttpStatusCode(Exception exception)
		{
			// Messages without an error code give 500; 26 gives 403 and 0x0B gives 404, and every
			// other code gives 500.
			uint nErrorCode = ExtractCyviRelErrorCode(exception.Message);
			if (nErrorCode == 0)
			{
				return 500;
			}
			else
			{
				switch (nErrorCode)
				{
					case 26:
						return 403;

					case 0x0B:
						return 404;

						// Internal server errors.
					default:
						switch (nErrorCode)
						{
							case 0x7E4:
								return 500;
							default:
								return 500;
						}
				}
			}
		}
	}
}
