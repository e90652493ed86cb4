/*
 * Holds the results of a named method as a tree for reporting. SpectrumResults keeps a flat list
 * of QuantResultGroup objects, each found by its ResultType. Each group holds QuantResultElement
 * values and possibly nested groups, and each element wraps one value with its title,
 * configuration text and digit count. Callers first create a group with AddNewGroup or
 * AddNewTableGroup, then add values either through the returned group object or by the group's
 * name. The GetReportParam overrides expose one parameter per element and none for the two
 * container types, which expose their children through SubComponents instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ParamObj;
using NorleriaDefines;

namespace ParamProperties
{
    /**
     * <summary> methods, and the results they produce -- used for Fa  and for Spectrum Scans</summary>
     */
    [NorleriaPlugin()]
    public class SpectrumResults : ParamObject, ISpectrumResults
    {
        [PersistOnly()]
        private string m_MethodFilename = "";
        [PersistOnly()]
        private string m_MethodTitle = "";
        [PersistOnly()]
        private string m_MethodDescription = "";
        /// <summary>
        /// Top-level groups only, searched linearly by ResultType. Names stay unique here because
        /// both AddNew methods look up the name before adding; groups nested with
        /// AddNewGroupToGroup live in their parent's QuantElements and are not in this list.
        /// </summary>
        [PersistOnly()]
        private List<QuantResultGroup> m_QuantGroups = new List<QuantResultGroup>();

        public SpectrumResults()
        {
        }
        
        /**
         * <summary>Create quant results for a specific method</summary>
         * <param name="MethodFilename">the method file the results belong to</param>
         * <param name="MethodTitle">the title of the method</param>
         * <param name="MethodDescription">the description of the method</param>
         */
        public SpectrumResults(string MethodFilename, string MethodTitle, string MethodDescription)
        {
            m_MethodFilename = MethodFilename;
            m_MethodTitle = MethodTitle;
            m_MethodDescription = MethodDescription;
        }

        /**
         * <summary>Adds a new result group to this results.</summary>
         * 
         * <param name="GroupName">Name of this result set</param>
         * 
         */
        public IReportable AddNewGroup(string GroupName, string Title)
        {
            // If a group with this name already exists, that group is returned unchanged and the
            // Title argument is ignored, so calling this twice with the same name yields one
            // group.
            QuantResultGroup group = GetResultGroup(GroupName) as QuantResultGroup;
            if (group == null)
            {
                group = new QuantResultGroup(GroupName, Title);
                if (group != null)
                {
                    m_QuantGroups.Add(group);
                }
            }

            return group;
        }
        /**
         * <summary>Adds a new tabular result group to this results.</summary>
         * 
         * <param name="GroupName">Name of this result set</param>
         * 
         */
        public IReportable AddNewTableGroup(string GroupName, string Title)
        {
            QuantResultGroup group = GetResultGroup(GroupName) as QuantResultGroup;
            if (group == null)
            {
                group = new QuantResultGroup(GroupName, Title);
                if (group != null)
                {
                    // The table flag is set only on a newly created group; if the name already
                    // exists, the existing group is returned with whatever IsTable value it
                    // already has.
                    group.IsTable = true;
                    m_QuantGroups.Add(group);
                }
            }

            return group;
        }

        /**
         * <summary>Adds a new result group to an existing result group.</summary>
         * 
         * <param name="GroupName">Name of this result set</param>
         * 
         */
        public IReportable AddNewGroupToGroup(IReportable existingGroup, string GroupName, string Title)
        {
            // Unlike AddNewGroup, this neither looks up nor rejects an existing child with the
            // same name, so repeated calls append duplicate children. Returns null when
            // existingGroup is not a QuantResultGroup, and the child is then discarded.
            QuantResultGroup parentGroup = existingGroup as QuantResultGroup;
            QuantResultGroup childGroup = new QuantResultGroup(GroupName, Title);

            if ((parentGroup != null) && (childGroup != null))
            {
                parentGroup.QuantElements.Add(childGroup);
                return childGroup;
            }

            return null;
        }


        /**
        * <summary>Adds a value to an existing result group.</summary>
        * 
        * <param name="existingGroup">The group to add the value to</param>
        * 
        */
        public void AddItemToGroup(IReportable existingGroup, string ItemID, string ItemTitle, string ConfigDesc, object Value, int NumDigits)
        {
            // Only these six runtime types are accepted. A null Value fails every 'is' test, so it
            // throws just like a decimal or any other type.
            if ((Value is double) || (Value is float) || (Value is int) || (Value is long) || (Value is bool) || (Value is string))
            {
                QuantResultGroup group = existingGroup as QuantResultGroup;
                // An existingGroup that is null or not a QuantResultGroup is silently ignored once
                // the value type has passed the check.
                if (group != null)
                {
                    group.AddItem(ItemID, ItemTitle, ConfigDesc, Value, NumDigits);
                }
                return;
            }
            throw new NotSupportedException();
        }


        /**
 * <summary>Adds a value to the named result group.</summary>
 * 
 * <param name="GroupName">Name of this result set</param>
 * 
 */
        public void AddItemToGroup(string GroupName, string ItemID, string ItemTitle, string ConfigDesc, object Value, int NumDigits)
        {
            // Same type check as the overload above, done before the group lookup, so an
            // unsupported value throws even when no group has this name.
            if ((Value is double) || (Value is float) || (Value is int) || (Value is long) || (Value is bool) || (Value is string))
            {
                // Looks only at top-level groups. A name that matches nothing, or that belongs to
                // a nested group, makes the call do nothing.
                QuantResultGroup group = GetResultGroup(GroupName) as QuantResultGroup;
                if (group != null)
                {
                    group.AddItem(ItemID, ItemTitle, ConfigDesc, Value, NumDigits);
                }
                return;
            }
            throw new NotSupportedException();
        }
        /**
         * <summary>Get a particular spectrum results group.</summary>
         */
        public IReportable GetResultGroup(string GroupName)
        {
            IReportable sr = null;

            // Returns the first group whose ResultType matches exactly, with case-sensitive
            // ordinal comparison, or null when none matches or the list is empty.
            foreach (QuantResultGroup group in m_QuantGroups)
            {
                if (group.ResultType.Equals(GroupName))
                {
                    sr = group;
                    break;
                }
            }

            return sr;

        }

        /**
        * <summary>Get a particular result element, given the name of its group and of the result element.</summary>
        */
        public IReportable FindResultByName(string GroupName, string ResultName)
        {
            if (m_QuantGroups.Count > 0)
            {
                foreach (QuantResultGroup group in m_QuantGroups)
                {
                    // The group name is matched ignoring case here, unlike GetResultGroup. Every
                    // matching group is searched, not only the first.
                    if (group.ResultType.Equals(GroupName, StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (IReportable item in group.SubComponents)
                        {
                            QuantResultElement sr = item as QuantResultElement;
                            // The result name is compared case-sensitively against the element's
                            // ResultType, which GetReportParamName returns. Nested groups among
                            // the subcomponents fail the cast and are skipped, so only direct
                            // elements are found.
                            if ((sr != null) && sr.GetReportParamName(0).Equals(ResultName))
                            {
                                return sr;
                            }
                        }
                    }
                }
            }
            return null;
        }

        

        [AccessOnly()]
        public string MethodTitle
        {
            get { return m_MethodTitle; }
            set { m_MethodTitle = value; }
        }

        [AccessOnly()]
        public string MethodFilename
        {
            get { return m_MethodFilename; }
            set { m_MethodFilename = value; }
        }

        [AccessOnly()]
        public string MethodDescription
        {
            get { return m_MethodDescription; }
            set { m_MethodDescription = value; }
        }

        [AccessOnly()]
        public int NumberOfResults
        {
            // Counts top-level groups, not the individual values stored inside them.
            get { return m_QuantGroups.Count; }
        }

        /// <summary>
        /// The results object reports no parameters of its own; its content is reached through
        /// SubComponents.
        /// </summary>
        public override int GetReportParamCount()
        {
            return 0;
        }

        public override int GetReportParamIndex(string name)
        {
            return 0;
        }

        public override string GetReportParamDescription(int index)
        {
            return "";
        }

        public override string GetReportParamName(int index)
        {
            return "";
        }

        public override object GetReportParamValue(int index)
        {
            return null;
        }

        public override Type GetReportParamType(int index)
        {
            return null;
        }

        public override int GetReportParamFormat(int index)
        {
            return 0;
        }

        public override Type GetSpecialReportParamType(int index)
        {
            return typeof(double);
        }

        public override ReadOnlyCollection<IReportable> SubComponents
        {
            get
            {
                // A fresh list is built on each call, so callers get a read-only snapshot and
                // cannot add or remove groups through it.
                List<IReportable> list = new List<IReportable>();
                foreach (IReportable val in m_QuantGroups)
                {
                    list.Add(val);
                }
                return (new ReadOnlyCollection<IReportable>(list));
            }

        }

    }

    [NorleriaPlugin()]
    public class QuantResultGroup : ParamObject
    {
        [PersistOnly()]
        private bool m_IsTable = false;
        [PersistOnly()]
        private string m_Title = "";
        [PersistOnly()]
        private string m_ResultType = "";
        /// <summary>
        /// Holds both QuantResultElement values and nested QuantResultGroup objects, in insertion
        /// order. The QuantElements getter returns this same list, so callers can change it
        /// directly.
        /// </summary>
        [PersistOnly()]
        private List<IReportable> m_QuantElements = new List<IReportable>();

        public QuantResultGroup()
        {
        }

        public QuantResultGroup(string GroupName, string Title)
        {
            m_ResultType = GroupName;
            m_Title = Title;
        }

        [AccessOnly()]
        public string ResultType 
        {
            get { return m_ResultType; }
        }

        [AccessOnly()]
        public string Title
        {
            get { return m_Title; }
        }

        [AccessOnly()]
        public List<IReportable> QuantElements
        {
            get { return m_QuantElements; }
        }

        [AccessOnly()]
        public bool IsTable
        {
            get { return m_IsTable; }
            set { m_IsTable = value; }
        }

        /**
         * <summary>Adds a value to the current result group</summary>
         */
        public bool AddItem(string ItemID, string Title, string ConfigureDesc, object Value, int NumDigits)
        {
            bool valueAdded = false;
            QuantResultElement sr = null;
            int itemIndex = -1;

            // Finds the index of the first element whose ResultType equals ItemID exactly; nested
            // groups in the list are skipped by the cast.
            for (int i = 0, end = m_QuantElements.Count; i < end; i++)
            {
                QuantResultElement sr2 = m_QuantElements[i] as QuantResultElement;
                if (sr2 != null)
                {
                    if (sr2.ResultType.Equals(ItemID))
                    {
                        itemIndex = i;
                        break;
                    }
                }
            }

            // A new element is always built rather than updating the old one, because
            // QuantResultElement exposes no setters.
            sr = new QuantResultElement(ItemID, Title, ConfigureDesc, Value, NumDigits);
            if (sr != null)
            {
                valueAdded = true;
                if (itemIndex < 0)
                {
                    m_QuantElements.Add(sr);
                }
                else
                {
                    // Replacing in place keeps the item's position. Example: elements A, B, C with
                    // AddItem("B", ...) gives index 1, so B is removed and the new B is inserted
                    // at index 1, giving A, B', C.
                    m_QuantElements.RemoveAt(itemIndex);
                    m_QuantElements.Insert(itemIndex, sr);
                }
            }

            return valueAdded;
        }

        public override int GetReportParamCount()
        {
            return 0;
        }


        public override int GetReportParamIndex(string name)
        {
            return 0;
        }


        public override string GetReportParamDescription(int index)
        {
            return m_Title;
        }


        public override string GetReportParamName(int index)
        {
            return m_ResultType;
        }

        public override object GetReportParamValue(int index)
        {
            return null;
        }

        public override Type GetReportParamType(int index)
        {
            return null;
        }

        public override int GetReportParamFormat(int index)
        {
            return 0;
        }

        public override Type GetSpecialReportParamType(int index)
        {
            return typeof(double);
        }

        public override ReadOnlyCollection<IReportable> SubComponents
        {
            get
            {
                // Snapshot copy of the children, as in SpectrumResults.SubComponents.
                List<IReportable> list = new List<IReportable>();
                foreach (IReportable val in m_QuantElements)
                {
                    list.Add(val);
                }
                return (new ReadOnlyCollection<IReportable>(list));
            }

        }

        
    }

    [NorleriaPlugin()]
    public class QuantResultElement : ParamObject
    {
        [PersistOnly()]
        private object m_Value = null;
        [PersistOnly()]
        private int m_NumDigits = 0;
        [PersistOnly()]
        private string m_Title = "";
        [PersistOnly()]
        private string m_ResultType = "";
        [PersistOnly()]
        private string m_ConfigureDescription = "";


        public QuantResultElement()
        {
        }

        public QuantResultElement(string ElementID, string Title, string ConfigureDesc, object Value, int NumDigits)
        {
            m_ResultType = ElementID;
            m_Title = Title;
            m_ConfigureDescription = ConfigureDesc;
            m_Value = Value;
            m_NumDigits = NumDigits;
        }

        [AccessOnly()]
        public object Value
        {
            get { return m_Value; }
        }


        [AccessOnly()]
        public string ResultType
        {
            get { return m_ResultType; }
        }

        [AccessOnly()]
        public string Title
        {
            get { return m_Title; }
        }

        [AccessOnly()]
        public string ConfigureDescription
        {
            get { return m_ConfigureDescription; }
        }


        public override int GetReportParamCount()
        {
            return 1;
        }


        public override int GetReportParamIndex(string name)
        {
            return 0;
        }


        public override string GetReportParamDescription(int index)
        {
            return m_Title;
        }

        public override string GetReportParamConfigDescription(int index)
        {
            // When no configuration text was given, the element's ID is used instead, so an
            // element created with an empty ConfigureDesc reports its ResultType here.
            if (m_ConfigureDescription.Length == 0)
            {
                return m_ResultType;
            }
            return m_ConfigureDescription;
        }

        public override string GetReportParamName(int index)
        {
            return m_ResultType;
        }

        public override object GetReportParamValue(int index)
        {
            return m_Value;
        }

        public override Type GetReportParamType(int index)
        {
            // Reports the runtime type of the stored value, e.g. System.Double for a double, so
            // the type follows whatever was passed when the element was built.
            return (m_Value.GetType());
        }

        public override int GetReportParamFormat(int index)
        {
            // The digit count given at creation is returned as the format value for this element.
            return m_NumDigits;
        }

        public override Type GetSpecialReportParamType(int index)
        {
            return typeof(double);
        }
    }
}
