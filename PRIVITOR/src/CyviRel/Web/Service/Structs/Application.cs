/*
 * Describes an application package as XML under the root element "application". Each field maps to
 * the child element named in its attribute. The two flags are read as XML booleans, and modules
 * and dashboards sit in "modules" and "dashboards" wrapper elements holding repeated "module" and
 * "dashboard" items.
 */
using System;
using System.Xml.Serialization;

namespace CyviRel.Web.Service.Structs
{
    [XmlRootAttribute("application")]
    public class Application
    {
        [XmlElement("guid")]
        public string Guid;
        [XmlElement("name")]
        public string Name;
        [XmlElement("version")]
        public string Version;
        [XmlElement("description")]
        public string Description;
        [XmlElement("publisher")]
        public string Publisher;
        [XmlElement("publisherLicenseKey")]
        public string PublisherLicenseKey;
        [XmlElement("copyright")]
        public string Copyright;
        [XmlElement("required-cyvirel-version")]
        public string RequiredCyvirelVersion;
        [XmlElement("optional")]
        public bool Optional;
        [XmlElement("enabledByDefault")]
        public bool EnabledByDefault;
        [XmlArray("modules"), XmlArrayItem("module")]
        public Module[] Modules;
        [XmlArray("dashboards"), XmlArrayItem("dashboard")]
        public Dashboard[] Dashboards;
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public Application()
        {
        }
    }
}
