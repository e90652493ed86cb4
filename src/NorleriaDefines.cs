using System;
using System.Collections.ObjectModel;

namespace NorleriaDefines
{
    /// <summary>
    /// What reports walk: a list of named values, and the components below it.
    /// </summary>
    public interface IReportable
    {
        int GetReportParamCount();
        int GetReportParamIndex(string name);
        string GetReportParamDescription(int index);
        string GetReportParamConfigDescription(int index);
        string GetReportParamName(int index);
        object GetReportParamValue(int index);
        Type GetReportParamType(int index);
        int GetReportParamFormat(int index);
        Type GetSpecialReportParamType(int index);
        ReadOnlyCollection<IReportable> SubComponents { get; }
    }

    /// <summary>
    /// What a method calls to file its results.
    /// </summary>
    public interface ISpectrumResults
    {
        IReportable AddNewGroup(string GroupName, string Title);
        IReportable AddNewTableGroup(string GroupName, string Title);
        IReportable AddNewGroupToGroup(IReportable existingGroup, string GroupName, string Title);
        void AddItemToGroup(IReportable existingGroup, string ItemID, string ItemTitle, string ConfigDesc, object Value, int NumDigits);
        void AddItemToGroup(string GroupName, string ItemID, string ItemTitle, string ConfigDesc, object Value, int NumDigits);
        IReportable GetResultGroup(string GroupName);
        IReportable FindResultByName(string GroupName, string ResultName);
        string MethodTitle { get; set; }
        string MethodFilename { get; set; }
        string MethodDescription { get; set; }
        int NumberOfResults { get; }
    }

    /// <summary>
    /// Marks a class that a loader may make anew by its class name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NorleriaPluginAttribute : Attribute
    {
    }
}
