using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using GalaSoft.MvvmLight.Command;
using Zenletia.VBUMShell.SolutionManagement;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// IFileOpenDialogService - provides an ability to
    /// display an OpenFileDialog on the screen
    /// (Needs to be implemented in UI consumers)
    /// </summary>
    public interface IFileOpenDialogService
    {
        /// <summary>
        /// Set these properties before ShowDialog; FileResult holds the chosen path after it
        /// returns.
        /// </summary>
        string Title { get; set; }
        string InitialDirectory { get; set; }
        string Filter { get; set; }
        int FilterIndex { get; set; }
        bool RestoreDirectory { get; set; }
        string FileResult { get; }

        bool? ShowDialog();
    }

    /// <summary>
    /// ISaveFileDialogService - provides an ability to
    /// display an SaveFileDialog in UI consumers
    /// </summary>
    public interface ISaveFileDialogService
    {
        /// <summary>
        /// Same contract as the open dialog; FileResult holds the path chosen for saving.
        /// </summary>
        string Title { get; set; }
        string InitialDirectory { get; set; }
        string Filter { get; set; }
        int FilterIndex { get; set; }
        bool RestoreDirectory { get; set; }
        string FileResult { get; }

        bool? ShowDialog();
    }
}
