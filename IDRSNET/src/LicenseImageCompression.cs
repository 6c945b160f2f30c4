namespace IDRSNET
{
	/// <summary>
	/// Summary description for LicenseImageCompression.
	/// </summary>
	public class LicenseImageCompression
	{
		private int m_iLicenseType;
		private string m_strSoftwareKey;

		/// <summary>
		/// Takes both values up front; this module has no extension arrays.
		/// </summary>
		public LicenseImageCompression
		(
			int iLicenseType, // in
			string strSoftwareKey // in
		)
		{
			m_iLicenseType = iLicenseType;
			// string.Copy throws on a null key, so construction fails for null.
			m_strSoftwareKey = string.Copy(strSoftwareKey);
		}
		/// <summary>
		/// Acesses the LicenseType attribute of a LicenseImageCompression object
		/// </summary>
		public int LicenseType {
			get
			{
				return m_iLicenseType;
			}
			set
			{
				m_iLicenseType = value;
			}
		}
		/// <summary>
		/// Acesses the SoftwareKey attribute of a LicenseImageCompression object
		/// </summary>
		public string SoftwareKey {
			get
			{
				return m_strSoftwareKey;
			}
			set
			{
				// A null key throws here as in the constructor.
				m_strSoftwareKey = string.Copy(value);
			}
		}
	}
}
