namespace MivaLia.RelatedObjectsRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using Microsoft.Win32;
    using MivaLia;
    using PRIVITOR.Utils;

    /// <summary>
    /// A complex information describing whether main object and its respective parent object types, object type
    /// and view match the main rule. This is the leading rule for determining whether a set of related objects
    /// is allowable to exist at all. The main rule might override the relationship rule regarding hiding and showing
    /// related objects.
    /// </summary>
    public class RelatedObjectsRule
    {
        #region fields
        /// <summary>
        /// CanShow, Enabled and the match flags keep the registry DWORD as an int; CanShow stays
        /// null when the value is missing, and Enabled stays 0.
        /// </summary>
        private string ruleName;
        private int enabled;
        private object canShow;
        private List<int> viewList;
        #endregion

        #region properties
        public string RuleName
        {
            get
            {
                return ruleName;
            }
            set
            {
                this.ruleName = value;
            }
        }

        public int Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        public object CanShow
        {
            get
            {
                return canShow;
            }
            set
            {
                this.canShow = value;
            }
        }

        public List<int> ViewList
        {
            get
            {
                return viewList;
            }
            set
            {
                this.viewList = value;
            }
        }
        #endregion

        /// <summary>
        /// Splits a comma list and silently drops entries that are not numbers; e.g. "101, x,7"
        /// gives [101, 7], since the leading space in " x" does not stop int.TryParse but "x"
        /// fails.
        /// </summary>
        protected List<int> ReadNumbersFromRegistry(string valueString)
        {
            List<int> values = new List<int>();
            string[] valueArray = valueString.Split(',');
            foreach (string item in valueArray)
            {
                int num = 0;
                bool isNumber = int.TryParse(item, out num);
                if (isNumber) values.Add(num);
            }
            return values;
        }

        /// <summary>
        /// Reads the common rule configuration from a single registry node.
        /// </summary>
        /// <param name="key"></param>
        public virtual void ReadFromRegistry(RegistryKey key)
        {
            // When there is no View value, ViewList stays null rather than an empty list, so
            // callers must handle null.
            if (key.GetValue("View") != null)
                ViewList = ReadNumbersFromRegistry(key.GetValue("View").ToString());
        }

        /// <summary>
        /// Reads the rules kept under the rule name's subkey of the per-vault relationship key, one
        /// a subkey, with their views and their CanShow and Enabled DWORDs; a missing key gives an
        /// empty list.
        /// </summary>
        protected static List<T> ReadRules<T>(LogicContext logicContext, string ruleName) where T : RelatedObjectsRule, new()
        {
            string key = PRIVITOR.Utils.Helper.GetRelationshipRuleKey(HttpContext.Current.Application, logicContext) + @"\" + ruleName;
            List<T> rules = new List<T>();
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key);
            if (regKey == null) return rules;

            foreach (string itemKey in regKey.GetSubKeyNames())
            {
                T rule = new T();
                using (RegistryKey itemRegKey = regKey.OpenSubKey(itemKey))
                {
                    rule.ReadFromRegistry(itemRegKey);
                    if (itemRegKey.GetValue("CanShow") != null)
                        rule.CanShow = (int)itemRegKey.GetValue("CanShow");
                    if (itemRegKey.GetValue("Enabled") != null)
                        rule.Enabled = (int)itemRegKey.GetValue("Enabled");
                }
                rules.Add(rule);
            }
            return rules;
        }
    }

    /// <summary>
    /// Rule to determine whether the link that creates a related object is shown.
    /// </summary>
    public sealed class CanShowCreateRelatedObjectLink : RelatedObjectsRule
    {
        public static List<CanShowCreateRelatedObjectLink> ReadRelatedObjectsRules(LogicContext logicContext)
        {
            return ReadRules<CanShowCreateRelatedObjectLink>(logicContext, "CanShowCreateRelatedObjectLink");
        }
    }

    /// <summary>
    /// Rule to determine whether a related object may be placed under its group label.
    /// </summary>
    public sealed class CanPlaceRelatedObjectUnderGroupLabel : RelatedObjectsRule
    {
        public static List<CanPlaceRelatedObjectUnderGroupLabel> ReadRelatedObjectsRules(LogicContext logicContext)
        {
            return ReadRules<CanPlaceRelatedObjectUnderGroupLabel>(logicContext, "CanPlaceRelatedObjectUnderGroupLabel");
        }
    }

    /// <summary>
    /// Complex rule to determine whether the found parent object should show related object tabs
    /// or whether the rule does not apply. Note that if CanShow is False, related objects for any
    /// relationship should be hidden.
    /// </summary>
    public sealed class CanShowRelatedObjectsForMainObject : RelatedObjectsRule
    {
        #region childspecific fields

        private List<int> mainObjectTypeList;
        private List<int> parentOfMainObjectTypeList;
        #endregion

        #region childspecific properties

        public List<int> MainObjectTypeList
        {
            get
            {
                return mainObjectTypeList;
            }
            set
            {
                this.mainObjectTypeList = value;
            }
        }

        public List<int> ParentOfMainObjectTypeList
        {
            get
            {
                return parentOfMainObjectTypeList;
            }
            set
            {
                this.parentOfMainObjectTypeList = value;
            }
        }
        #endregion

        /// <summary>
        /// Reads from HKLM under the per-vault relationship key; a missing key gives an empty list
        /// rather than null.
        /// </summary>
        public static List<CanShowRelatedObjectsForMainObject> ReadRelatedObjectsRules(LogicContext logicContext)
        {
            HttpContext context = HttpContext.Current;
            string key = PRIVITOR.Utils.Helper.GetRelationshipRuleKey(context.Application, logicContext);
            key += @"\CanShowRelatedObjectsForMainObject";
            List<CanShowRelatedObjectsForMainObject> rules = new List<CanShowRelatedObjectsForMainObject>();
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key);
            if (regKey == null) return rules;

            // read each rule from its own subkey
            foreach (string itemKey in regKey.GetSubKeyNames())
            {
                // The subkey is disposed once read; the rule keeps only copied values. The parent
                // regKey is not disposed.
                CanShowRelatedObjectsForMainObject rule;
                using (RegistryKey itemRegKey = regKey.OpenSubKey(itemKey))
                {
                    rule = GetCanShowRelatedObjectsForMainObjectRule();
                    rule.ReadFromRegistry(itemRegKey);
                }
                rules.Add(rule);
            }

            return rules;
        }

        /// <summary>
        /// Return a new object instance of the ruleset.
        /// </summary>
        /// <returns></returns>
        public static CanShowRelatedObjectsForMainObject GetCanShowRelatedObjectsForMainObjectRule()
        {
            return new CanShowRelatedObjectsForMainObject();
        }
        
        /// <summary>
        /// override from parent to read the specific data from single registry node
        /// </summary>
        /// <param name="key"></param>
        public override void ReadFromRegistry(RegistryKey key)
        {
            // first base, then extended
            base.ReadFromRegistry(key);

            if (key.GetValue("MainObjectType") != null)
                MainObjectTypeList = ReadNumbersFromRegistry(key.GetValue("MainObjectType").ToString());

            if (key.GetValue("ParentOfMainObjectType") != null)
                ParentOfMainObjectTypeList = ReadNumbersFromRegistry(key.GetValue("ParentOfMainObjectType").ToString());

            // The int cast requires DWORD values; a string value throws InvalidCastException and
            // stops reading the rules.
            if (key.GetValue("CanShow") != null)
                CanShow = (int)key.GetValue("CanShow");

            if (key.GetValue("Enabled") != null)
                Enabled = (int)key.GetValue("Enabled");
        }

    }

    /// <summary>
    /// Complex rule to determine whether a found relationship should be shown, and whether it should
    /// override an existing relationship rule. Note that in the UI layer, the displaying of related object
    /// tabs is governed by <see cref="CanShowRelatedObjectsForMainObject"/>, not by the rule defined here.
    /// The list should be evaluated from beginning to the end and if a rule applies, it should be considered
    /// valid recommendation to hide or show, unless it is overwritten by another applying rule down the line.
    /// </summary>
    public sealed class CanShowRelationshipAsRelatedObject : RelatedObjectsRule
    {
        #region childspecific fields
        private List<int> mainObjectTypes;
        private List<int> relatedObjectTypes;
        private List<int> parentOfMainObjectTypes;
        private List<int> propertyDefs;
        private object matchFromRelationships;
        private object matchToRelationships;
        private object matchRecursiveRelatedObjectOnly;
        #endregion

        #region childspecific properties
        public List<int> MainObjectTypes
        {
            get
            {
                return mainObjectTypes;
            }
            set
            {
                this.mainObjectTypes = value;
            }
        }


        public List<int> RelatedObjectTypes
        {
            get
            {
                return relatedObjectTypes;
            }
            set
            {
                this.relatedObjectTypes = value;
            }
        }

        public List<int> ParentOfMainObjectTypes
        {
            get
            {
                return parentOfMainObjectTypes;
            }
            set
            {
                this.parentOfMainObjectTypes = value;
            }
        }

        public List<int> PropertyDefs
        {
            get
            {
                return propertyDefs;
            }
            set
            {
                this.propertyDefs = value;
            }
        }

        public object MatchFromRelationships
        {
            get
            {
                return matchFromRelationships;
            }
            set
            {
                this.matchFromRelationships = value;
            }
        }

        public object MatchToRelationships
        {
            get
            {
                return matchToRelationships;
            }
            set
            {
                this.matchToRelationships = value;
            }
        }

        public object MatchRecursiveRelatedObjectOnly
        {
            get
            {
                return matchRecursiveRelatedObjectOnly;
            }
            set
            {
                this.matchRecursiveRelatedObjectOnly = value;
            }
        }
        #endregion

        /// <summary>
        /// Same layout as the main-object rules, under a CanShowRelationshipAsRelatedObject subkey;
        /// list order matters because a later matching rule overrides an earlier one.
        /// </summary>
        public static List<CanShowRelationshipAsRelatedObject> ReadRelatedObjectsRules(LogicContext logicContext)
        {
            HttpContext context = HttpContext.Current;
            string key = PRIVITOR.Utils.Helper.GetRelationshipRuleKey(context.Application, logicContext);
            key += @"\CanShowRelationshipAsRelatedObject";
            List<CanShowRelationshipAsRelatedObject> rules = new List<CanShowRelationshipAsRelatedObject>();
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key);
            if (regKey == null) return rules;

            // read each rule from its own subkey
            foreach (string itemKey in regKey.GetSubKeyNames())
            {
                CanShowRelationshipAsRelatedObject rule;
                using (RegistryKey itemRegKey = regKey.OpenSubKey(itemKey))
                {
                    rule = GetCanShowRelationshipAsRelatedObjectRule();
                    rule.ReadFromRegistry(itemRegKey);
                }
                rules.Add(rule);
            }

            return rules;
        }

        /// <summary>
        /// override from parent to read the specific data from single registry node
        /// </summary>
        /// <param name="key"></param>
        public override void ReadFromRegistry(RegistryKey key)
        {
            // first base, then extended
            base.ReadFromRegistry(key);

            if (key.GetValue("MainObjectType") != null)
                MainObjectTypes = ReadNumbersFromRegistry(key.GetValue("MainObjectType").ToString());

            if (key.GetValue("RelatedObjectType") != null)
                RelatedObjectTypes = ReadNumbersFromRegistry(key.GetValue("RelatedObjectType").ToString());

            if (key.GetValue("ParentOfMainObjectType") != null)
                ParentOfMainObjectTypes = ReadNumbersFromRegistry(key.GetValue("ParentOfMainObjectType").ToString());

            if (key.GetValue("PropertyDef") != null)
                PropertyDefs = ReadNumbersFromRegistry(key.GetValue("PropertyDef").ToString());

            // The match flags stay null when absent, so "not configured" can be told apart from 0.
            if (key.GetValue("MatchFromRelationships") != null)
                MatchFromRelationships = (int)key.GetValue("MatchFromRelationships");

            if (key.GetValue("MatchToRelationships") != null)
                MatchToRelationships = (int)key.GetValue("MatchToRelationships");

            if (key.GetValue("MatchRecursiveRelatedObjectOnly") != null)
                MatchRecursiveRelatedObjectOnly = (int)key.GetValue("MatchRecursiveRelatedObjectOnly");

            if (key.GetValue("CanShow") != null)
                CanShow = (int)key.GetValue("CanShow");

            if (key.GetValue("Enabled") != null)
                Enabled = (int)key.GetValue("Enabled");

        }

        /// <summary>
        /// Return a new object instance of the ruleset.
        /// </summary>
        /// <returns></returns>
        public static CanShowRelationshipAsRelatedObject GetCanShowRelationshipAsRelatedObjectRule()
        {
            return new CanShowRelationshipAsRelatedObject();
        }

    }
}
