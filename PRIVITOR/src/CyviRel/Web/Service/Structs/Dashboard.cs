using System;
using System.Xml.Serialization;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// A dashboard of a client application, as its manifest lists it.
	/// </summary>
	[XmlType ("dashboard")]
	public class Dashboard
	{
		[XmlAttribute ("id")]
		public string ID;

		[XmlElement ("file")]
		public string[] Files;

		public Dashboard()
		{
		}
	}
}
