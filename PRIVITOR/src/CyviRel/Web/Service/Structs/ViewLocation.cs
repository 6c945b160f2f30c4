using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// Where a view sits: whether it overlaps a folder, and which.
    /// </summary>
    [Serializable]
    public class ViewLocation
    {
        public bool Overlapping;
        public TypedValue OverlappedFolder;

        public ViewLocation()
        {
        }

        public ViewLocation(CyviRelAPI.ViewLocation location)
        {
            Overlapping = location.Overlapping;
            OverlappedFolder = new TypedValue(location.OverlappedFolder);
        }
    }
}
