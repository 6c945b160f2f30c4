namespace IDRSNET
{
	/// <summary>
	/// Summary description for LicenseDRS.
	/// </summary>
	public class LicenseDRS
	{
		/// <summary>
		/// Holds one of the LicenseTypes values.
		/// </summary>
		private int			m_iLicenseType;
		private string		m_strSoftwareKey;
		/// <summary>
		/// One flag per DRSExtensions index, paired by index with the extension keys array.
		/// </summary>
		private bool[]		m_colLoadExtensions;
		private string[]	m_colExtensionsSoftwareKeys;
		private string		m_strResourcesPath;

		/// <summary>
		/// Acesses the LicenseType attribute of a LicenseDRS object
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
		/// Acesses the SoftwareKey attribute of a LicenseDRS object
		/// </summary>
		public string SoftwareKey {
			get
			{
				return m_strSoftwareKey;
			}
			set
			{
				// string.Copy throws on null, so a null key cannot be assigned.
				m_strSoftwareKey = string.Copy(value);
			}
		}
		/// <summary>
		/// Acesses the ExtensionsToLoad attribute of a LicenseDRS object
		/// </summary>
		public bool[] ExtensionsToLoad {
			get
			{
				// Returns the live array, so callers set extension flags by index in place.
				return m_colLoadExtensions;
			}
		}
		/// <summary>
		/// Acesses the ExtensionsSoftwareKeys attribute of a LicenseDRS object
		/// </summary>
		public string[] ExtensionsSoftwareKeys {
			get
			{
				return m_colExtensionsSoftwareKeys;
			}
		}
		/// <summary>
		/// Acesses the ResourcesPath attribute of a LicenseDRS object
		/// </summary>
		public string ResourcesPath {
			get
			{
				return m_strResourcesPath;
			}
			set
			{
				// string.Copy throws on null, so a null path is rejected.
				m_strResourcesPath = string.Copy(value);
			}
		}
	}
}
