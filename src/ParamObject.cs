using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;
using NorleriaDefines;

namespace ParamObj
{
    /// <summary>
    /// A property that is reported, saved and loaded.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParamAttribute : Attribute
    {
    }

    /// <summary>
    /// A field that is saved and loaded but not reported.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PersistOnlyAttribute : Attribute
    {
    }

    /// <summary>
    /// A property reachable from code only: neither saved nor reported.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AccessOnlyAttribute : Attribute
    {
    }

    /// <summary>
    /// Base of the parameter objects. By default it reports its [Param] properties in declaration
    /// order, and saves them with its [PersistOnly] fields as one XML element. A list of parameter
    /// objects is saved item by item, and each item is made anew from its [NorleriaPlugin] class
    /// on loading.
    /// </summary>
    public class ParamObject : IReportable
    {
        private PropertyInfo[] ParamProperties
        {
            get { return Array.FindAll(GetType().GetProperties(), p => p.IsDefined(typeof(ParamAttribute), true)); }
        }

        private List<MemberInfo> PersistedMembers
        {
            get
            {
                List<MemberInfo> members = new List<MemberInfo>(ParamProperties);
                foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.IsDefined(typeof(PersistOnlyAttribute), true))
                    {
                        members.Add(field);
                    }
                }
                return members;
            }
        }

        public virtual int GetReportParamCount()
        {
            return ParamProperties.Length;
        }

        public virtual int GetReportParamIndex(string name)
        {
            return Array.FindIndex(ParamProperties, p => p.Name == name);
        }

        public virtual string GetReportParamDescription(int index)
        {
            return GetReportParamName(index);
        }

        public virtual string GetReportParamConfigDescription(int index)
        {
            return GetReportParamDescription(index);
        }

        public virtual string GetReportParamName(int index)
        {
            return ParamProperties[index].Name;
        }

        public virtual object GetReportParamValue(int index)
        {
            return ParamProperties[index].GetValue(this, null);
        }

        public virtual Type GetReportParamType(int index)
        {
            return ParamProperties[index].PropertyType;
        }

        public virtual int GetReportParamFormat(int index)
        {
            return 0;
        }

        public virtual Type GetSpecialReportParamType(int index)
        {
            return GetReportParamType(index);
        }

        public virtual ReadOnlyCollection<IReportable> SubComponents
        {
            get { return new ReadOnlyCollection<IReportable>(new List<IReportable>()); }
        }

        /// <summary>
        /// Makes one element for the object, with a child named after each saved member.
        /// </summary>
        public virtual XmlElement SaveObject(XmlDocument xmlDocument)
        {
            XmlElement xmlObj = xmlDocument.CreateElement(GetType().Name);
            foreach (MemberInfo member in PersistedMembers)
            {
                PropertyInfo property = member as PropertyInfo;
                object value = (property != null) ? property.GetValue(this, null) : ((FieldInfo)member).GetValue(this);
                if (value != null)
                {
                    XmlElement child = SaveValue(xmlDocument, member.Name, value);
                    // An object member keeps its value's type, so that it comes back as that type.
                    if (((property != null) ? property.PropertyType : ((FieldInfo)member).FieldType) == typeof(object))
                    {
                        child.SetAttribute("type", value.GetType().FullName);
                    }
                    xmlObj.AppendChild(child);
                }
            }
            return xmlObj;
        }

        /// <summary>
        /// Sets back every member whose child is there, a property through its setter, and leaves
        /// the others as they are.
        /// </summary>
        public virtual void LoadObject(XmlElement xmlObj)
        {
            foreach (MemberInfo member in PersistedMembers)
            {
                XmlElement child = xmlObj[member.Name];
                if (child == null)
                {
                    continue;
                }
                PropertyInfo property = member as PropertyInfo;
                if (property != null)
                {
                    property.SetValue(this, LoadValue(child, property.PropertyType), null);
                }
                else
                {
                    FieldInfo field = (FieldInfo)member;
                    field.SetValue(this, LoadValue(child, field.FieldType));
                }
            }
        }

        private static XmlElement SaveValue(XmlDocument xmlDocument, string name, object value)
        {
            XmlElement element = xmlDocument.CreateElement(name);
            IList list = value as IList;
            if (list != null)
            {
                foreach (object item in list)
                {
                    ParamObject paramItem = item as ParamObject;
                    element.AppendChild((paramItem != null) ? paramItem.SaveObject(xmlDocument) : SaveValue(xmlDocument, "Item", item));
                }
            }
            else if ((value is double) || (value is float))
            {
                element.InnerText = ((IFormattable)value).ToString("R", CultureInfo.InvariantCulture);
            }
            else
            {
                element.InnerText = TypeDescriptor.GetConverter(value).ConvertToInvariantString(value);
            }
            return element;
        }

        private static object LoadValue(XmlElement element, Type type)
        {
            if (element.HasAttribute("type"))
            {
                type = Type.GetType(element.GetAttribute("type"), true);
            }
            if (typeof(IList).IsAssignableFrom(type))
            {
                IList list = (IList)Activator.CreateInstance(type);
                Type itemType = type.GetGenericArguments()[0];
                foreach (XmlElement item in element.SelectNodes("*"))
                {
                    if (typeof(IReportable).IsAssignableFrom(itemType))
                    {
                        ParamObject paramItem = CreatePlugin(item.Name);
                        paramItem.LoadObject(item);
                        list.Add(paramItem);
                    }
                    else
                    {
                        list.Add(LoadValue(item, itemType));
                    }
                }
                return list;
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(element.InnerText);
        }

        /// <summary>
        /// Makes a new object of the [NorleriaPlugin] class of that name, through its
        /// parameterless constructor.
        /// </summary>
        private static ParamObject CreatePlugin(string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if ((type.Name == className) && type.IsDefined(typeof(NorleriaPluginAttribute), false))
                    {
                        return (ParamObject)Activator.CreateInstance(type);
                    }
                }
            }
            throw new TypeLoadException("No [NorleriaPlugin] class named " + className);
        }
    }
}
