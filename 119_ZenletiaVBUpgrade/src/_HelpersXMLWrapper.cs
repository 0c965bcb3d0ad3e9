using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// COM interface of HelpersXMLWrapper for the native engine: the wrapper's public instance methods.
    /// </summary>
    [ComVisible(true)]
    public interface _HelpersXMLWrapper
    {
        List<string> GetReferences(string projectId);
        bool isOK();
        string Log();
        string GetProjectPath(string projectid);
        string GetProjectGuid(string projectid);
        string GetProjectBinaryFile(string projectid);
        void SetProjectReferencesInit(string projectid);
        bool IsThereAReferenceForProject(string projectid);
        string GetNextProjectReference(string projectid);
    }
}
