/*
 * Builds named groups of object classes from API group definitions, resolving each member ID to an
 * ObjectClass through an ID-keyed dictionary. ParseCollection makes one group per API group, all
 * sharing one lookup, and then appends a nameless group holding every class that no API group
 * listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class ClassGroup
    {
        public string Name;
        public ObjectClass[] Classes;

        /// <summary>
        /// If two classes share an ID, the later one overwrites the earlier in the dictionary, so
        /// the last class with a given ID wins.
        /// </summary>
        public ClassGroup(CyviRelAPI.ClassGroup group, ObjectClass[] classes)
        {
            // Map classes into a dictionary
            Dictionary<int, ObjectClass> classDictionary = new Dictionary<int, ObjectClass>();
            foreach(ObjectClass classObj in classes)
                classDictionary[classObj.ID] = classObj;
            Construct(group, classDictionary);
        }
        public ClassGroup(CyviRelAPI.ClassGroup group, Dictionary<int, ObjectClass> classes)
        {
            Construct(group, classes);
        }
        /// <summary>
        /// Member IDs with no matching class are skipped, so Classes can be shorter than
        /// group.Members; the order follows group.Members.
        /// </summary>
        protected void Construct(CyviRelAPI.ClassGroup group, Dictionary<int, ObjectClass> classes)
        {
            // Move to a list
            List<ObjectClass> classList = new List<ObjectClass>(group.Members.Count);

            // Select the classes
            ObjectClass cls = null;
            bool exists;
            foreach (int clsID in group.Members)
            {
                // Make sure the class exists at least
                cls = null;
                exists = classes.TryGetValue(clsID, out cls);
                if (!exists)
                    continue;

                // Add the class
                classList.Add(cls);
            }

            // Convert the class array
            this.Classes = classList.ToArray();
            this.Name = group.Name;
        }
        protected ClassGroup()
        {
        }
        /// <summary>
        /// Example: classes 1, 2 and 3 with one group listing 1 and 9 yield that group with class 1
        /// only, then a group named "" holding 2 and 3.
        /// </summary>
        public static ClassGroup[] ParseCollection(CyviRelAPI.ClassGroups collection, ObjectClass[] classes)
        {
            // Re-map the classes as a dictionary
            Dictionary<int, ObjectClass> lookup = new Dictionary<int, ObjectClass>(classes.Length);
            Dictionary<int, ObjectClass> ungroupedLookup = new Dictionary<int, ObjectClass>(classes.Length);
            foreach (ObjectClass cls in classes)
            {
                lookup[cls.ID] = cls;
                ungroupedLookup[cls.ID] = cls;
            }

            // Parse all groups
            List<ClassGroup> groups = new List<ClassGroup>();
            foreach (CyviRelAPI.ClassGroup ocGroup in collection)
            {
                // Remove the groups from the list 
                foreach (int classID in ocGroup.Members)
                    ungroupedLookup[classID] = null;
                groups.Add(new ClassGroup(ocGroup, lookup));
            }

            // Add the ungrouped items
            ClassGroup ungroupedGroup = new ClassGroup();
            List<ObjectClass> ungroupedList = new List<ObjectClass>(ungroupedLookup.Count);
            foreach (ObjectClass theClass in ungroupedLookup.Values)
                if (theClass != null)
                    ungroupedList.Add(theClass);
            ungroupedGroup.Classes = ungroupedList.ToArray();
            ungroupedGroup.Name = "";
            groups.Add(ungroupedGroup);

            // Done, return the array
            return groups.ToArray();
        }
    }
}
