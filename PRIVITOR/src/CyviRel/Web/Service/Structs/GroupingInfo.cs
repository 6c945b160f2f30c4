/*
 * Bit flags for grouping options that can be combined; for example, 3 requests both groupings.
 */
using System;

namespace CyviRel.Web.Service.Structs
{
    [Flags]
    public enum GroupingInfo
    {
        GroupingInfoNone = 0,
        GroupingInfoGroupObjectsByObjectType = 1,
        GroupingInfoGroupViewsAndFolders = 2
    }
}
