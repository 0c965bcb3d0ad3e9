/*
 * Declares the CreateObject search scope and a [Flags] status where FullResolved is 1|2 = 3. Error
 * is -1, whose bits are all set, so it passes every flag test.
 */
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;
using System;
using System.IO;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public enum CreateObjectSearchOption
    {
        Project, File, SourceCode,
        [System.Xml.Serialization.XmlIgnore] ProjectName = Project,
    }

    [Flags]
    public enum ReferenceStatus
    {
        Error = -1,
        None = 0,
        GuidResolved = 1,
        PathResolved = 2,
        FullResolved = PathResolved + GuidResolved
    }
}
