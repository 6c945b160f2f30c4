namespace IDRSNET
{
	/// <summary>
	/// Summary description for LicenseLeadtools.
	/// </summary>
	public class LicenseLeadtools
	{
		/// <summary>
		/// Version numbers instead of a licence type and key.
		/// </summary>
		private int			m_iMinorVersionId;
		private int			m_iMajorVersionId;
		/// <summary>
		/// Indexed by LeadtoolsExtensions values, paired with the keys array.
		/// </summary>
		private bool[]		m_colLoadExtensions;
		private string[]	m_colExtensionsSoftwareKeys;

		/// <summary>
		/// Acesses the MinorVersionId attribute of a LicenseLeadtools object
		/// </summary>
		public int MinorVersionId {
			get
			{
				return m_iMinorVersionId;
			}
			set
			{
				m_iMinorVersionId = value;
			}
		}
		/// <summary>
		/// Acesses the MajorVersionId attribute of a LicenseLeadtools object
		/// </summary>
		public int MajorVersionId {
			get
			{
				return m_iMajorVersionId;
			}
			set
			{
				m_iMajorVersionId = value;
			}
		}
		/// <summary>
		/// Acesses the ExtensionsToLoad attribute of a LicenseLeadtools object
		/// </summary>
		public bool[] ExtensionsToLoad {
			get
			{
				// Returns the live array; callers change entries in place.
				return m_colLoadExtensions;
			}
		}
		/// <summary>
		/// Acesses the ExtensionsSoftwareKeys attribute of a LicenseLeadtools object
		/// </summary>
		public string[] ExtensionsSoftwareKeys {
			get
			{
				return m_colExtensionsSoftwareKeys;
			}
		}
	}
}
