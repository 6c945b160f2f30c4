/*
 * Collects the four kinds of related-objects rules for one LogicContext into a single holder. The
 * constructor fills each list by calling the static ReadRelatedObjectsRules of the matching rule
 * type, and read-only properties hand those lists out.
 */
using System.Collections.Generic;

namespace MivaLia.RelatedObjectsRules
{
    public class RelatedObjectsRuleInfo
    {
        private List<CanPlaceRelatedObjectUnderGroupLabel> m_CanPlaceRelatedObjectUnderGroupLabelRuleList;
        private List<CanShowCreateRelatedObjectLink> m_CanShowCreateRelatedObjectLinkRuleList;
        private List<CanShowRelatedObjectsForMainObject> m_CanShowRelatedObjectsForMainObjectRuleList;
        private List<CanShowRelationshipAsRelatedObject> m_CanShowRelationshipAsRelatedObjectRuleList;


        /// <summary>
        /// Each getter returns the stored list itself, so callers can add or remove rules in it but
        /// cannot replace the list.
        /// </summary>
        public List<CanPlaceRelatedObjectUnderGroupLabel> CanPlaceRelatedObjectUnderGroupLabelRuleList
        {
            get { return m_CanPlaceRelatedObjectUnderGroupLabelRuleList; }
        }
        public List<CanShowCreateRelatedObjectLink> CanShowCreateRelatedObjectLinkRuleList
        {
            get { return m_CanShowCreateRelatedObjectLinkRuleList; }
        }
        public List<CanShowRelatedObjectsForMainObject> CanShowRelatedObjectsForMainObjectRuleList
        {
            get { return m_CanShowRelatedObjectsForMainObjectRuleList; }
        }
        public List<CanShowRelationshipAsRelatedObject> CanShowRelationshipAsRelatedObjectRuleList
        {
            get { return m_CanShowRelationshipAsRelatedObjectRuleList; }
        }


        /// <summary>
        /// Leaves all four lists null, so every property returns null until the other constructor
        /// is used.
        /// </summary>
        public RelatedObjectsRuleInfo() { }
        /// <summary>
        /// Rules are read eagerly, one read per rule type in the order shown. If any read throws,
        /// construction fails and no partly filled object is returned.
        /// </summary>
        public RelatedObjectsRuleInfo(LogicContext logicContext)
        {
            m_CanPlaceRelatedObjectUnderGroupLabelRuleList = CanPlaceRelatedObjectUnderGroupLabel.ReadRelatedObjectsRules(logicContext);
            m_CanShowCreateRelatedObjectLinkRuleList = CanShowCreateRelatedObjectLink.ReadRelatedObjectsRules(logicContext);
            m_CanShowRelatedObjectsForMainObjectRuleList = CanShowRelatedObjectsForMainObject.ReadRelatedObjectsRules(logicContext);
            m_CanShowRelationshipAsRelatedObjectRuleList = CanShowRelationshipAsRelatedObject.ReadRelatedObjectsRules(logicContext);
        }
    }
}
