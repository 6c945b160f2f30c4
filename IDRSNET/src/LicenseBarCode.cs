namespace IDRSNET
{
	/// <summary>
	/// Summary description for LicenseBarCode.
	/// </summary>
	public class LicenseBarCode
	{
		private int			m_iLicenseType;
		private string		m_strSoftwareKey;
		/// <summary>
		/// Indexed by BarCodeExtensions values, paired with the keys array.
		/// </summary>
		private bool[]		m_colLoadExtensions;
		private string[]	m_colExtensionsSoftwareKeys;

		/// <summary>
		/// Acesses the LicenseType attribute of a LicenseBarCode object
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
		/// Acesses the SoftwareKey attribute of a LicenseBarCode object
		/// </summary>
		public string SoftwareKey {
			get
			{
				return m_strSoftwareKey;
			}
			set
			{
				// string.Copy throws when given null.
				m_strSoftwareKey = string.Copy(value);
			}
		}
		/// <summary>
		/// Acesses the ExtensionsToLoad attribute of a LicenseBarCode object
		/// </summary>
		public bool[] ExtensionsToLoad {
			get
			{
				// Returns the live array; callers change entries in place.
				return m_colLoadExtensions;
			}
		}
		/// <summary>
		/// Acesses the ExtensionsSoftwareKeys attribute of a LicenseBarCode object
		/// </summary>
		public string[] ExtensionsSoftwareKeys {
			get
			{
				return m_colExtensionsSoftwareKeys;
			}
		}
	}
}
