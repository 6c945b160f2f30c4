/*
 * Holds one module entry mapped to XML: environment, name and engine attributes, plus repeated
 * file elements; eventPriority is excluded from XML.
 */
using System;
using System.Xml.Serialization;

namespace CyviRel.Web.Service.Structs
{
	[XmlType ("module")]
	public class Module
	{
		[XmlAttribute ("environment")]
		public string Environment;

		[XmlAttribute ("name")]
		public string Name;

		[XmlAttribute ("engine")]
		public string Engine;

		[XmlIgnore]
		public int eventPriority;

		private bool enabled;

		[XmlElement ("file")]
		public string[] Files;

		public Module()
		{
		}
	}
}
