/*
 * Service for the generate-solution form. It exposes solution name, output paths, folder depth,
 * base path, Visual Studio version and auto-open flag, with Show returning a nullable result.
 */
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using System.Collections.Generic;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface IFrmGenerateSlnDialogService
    {
        bool AutoOpen { get; set; }
        List<string> OutputPathList { get; set; }
        string SolutionName { get; set; }
        int FolderDepth { get; set; }
        string OutputBasePath { get; set; }
        VisualStudioVersion VsVersion { get; set; }

        bool? Show();
    }
}
