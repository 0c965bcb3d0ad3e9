/*
 * Shows the new-solution form and keeps the name, source folder, output path and include folders
 * it returns, so the next Show reopens the form prefilled with them. Setting any of those four
 * properties flags ExistingSolution, which selects the prefilled constructor.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
  class NewSolutionDialogService : INewSolutionDialogService
  {
    private string _solutionName;
    private string _sourceFolder;
    private string _outputPath;
    private List<string> _includeFolderList;
    public bool ExistingSolution { get; set; }

    public string SolutionName { 
      get
      {
        return _solutionName;
      } 
      set
      {
        _solutionName = value;
        ExistingSolution = true;
      }
    }

    public string SourceFolder { 
      get
      {
        return _sourceFolder;
      } 
      set
      {
        _sourceFolder = value;
        ExistingSolution = true;
      }
    }

    public string OutputPath { 
      get
      {
        return _outputPath;
      } 
      set
      {
        _outputPath = value;
        ExistingSolution = true;
      }
    }

    public bool IncludeFoldersChanged { get; set; }

    public List<string> IncludeFolderList { 
      get
      {
        return _includeFolderList;
      } 
      set
      {
        _includeFolderList = value;
        ExistingSolution = true;
      }
    }

    public bool? Show()
    {
      frmNewSolution newSolutionDialog;
      if (ExistingSolution)
      {
        newSolutionDialog = new frmNewSolution(SourceFolder, OutputPath, SolutionName, IncludeFolderList);
      }
      else
      {
        newSolutionDialog = new frmNewSolution();
      }

      // The form's own result field, not this call's return value, decides the outcome below.
      newSolutionDialog.ShowDialog();

      if (newSolutionDialog.result == DialogResult.OK)
      {
        // This check must run before OutputPath is overwritten; a changed path, including a first
        // choice while OutputPath is still null, calls ConfirmUpgrade(false).
        if (OutputPath != newSolutionDialog.outputPath)
        {
          ViewModelLocator.MainStatic.PhasesVM.ConfirmUpgrade(false);
        }

        // Assigning through the setters also sets ExistingSolution, so later calls prefill the
        // form.
        OutputPath = newSolutionDialog.outputPath;
        SolutionName = newSolutionDialog.solutionName;
        SourceFolder = newSolutionDialog.sourceFolder;
        IncludeFolderList = newSolutionDialog.includeFolderList;
        IncludeFoldersChanged = newSolutionDialog.IncludeFoldersChanged;

        //Caution: ShowDialog() is not async!
        return true;
      }
      else
      {
        // On any other result the stored values and flags stay as they were.
        return false;
      }
    }
  }
}
