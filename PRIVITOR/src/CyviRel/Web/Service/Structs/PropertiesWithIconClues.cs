using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Properties of an object with the clues for drawing the icons of their values.
    /// </summary>
    [Serializable]
    public class PropertiesWithIconClues
    {
        public PropertyValue[] Properties;
        public IconClue[] IconClues;

        public PropertiesWithIconClues()
        {
        }

        public PropertiesWithIconClues(PropertyValue[] properties, IconClue[] iconClues)
        {
            Properties = properties;
            IconClues = iconClues;
        }
    }

    /// <summary>
    /// A clue for drawing the icon of a property value; the vault gives none here.
    /// </summary>
    [Serializable]
    public class IconClue
    {
    }
}
