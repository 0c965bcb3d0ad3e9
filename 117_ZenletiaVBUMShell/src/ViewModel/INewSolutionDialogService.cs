/*
 * Service for the new-solution dialog. It holds whether the solution already exists, its name,
 * source folder, output path and included folders, and a flag for whether that folder list
 * changed. Show returns a nullable result.
 */
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Command;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface INewSolutionDialogService
    {
        bool ExistingSolution { get; set; }
        string SolutionName { get; set; }
        string SourceFolder { get; set; }
        string OutputPath { get; set; }
        List<String> IncludeFolderList { get; set; }
        bool IncludeFoldersChanged { get; set; }

        bool? Show();
    }
}
