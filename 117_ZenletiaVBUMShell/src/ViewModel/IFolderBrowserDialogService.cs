using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using Zenletia.VBUMKernel.Enums;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// IFolderBrowserDialogService - provides an ability to
    /// display a FolderBrowserDialog on the screen
    /// (Needs to be implemented in UI consumers)
    /// </summary>
    public interface IFolderBrowserDialogService
    {
        /// <summary>
        /// Set options before ShowDialog; SelectedPath holds the chosen folder afterwards.
        /// </summary>
        bool ShowNewFolderButton { get; set; }
        string Description { get; set; }
        string SelectedPath { get; set; }

        bool? ShowDialog();
    }
}
