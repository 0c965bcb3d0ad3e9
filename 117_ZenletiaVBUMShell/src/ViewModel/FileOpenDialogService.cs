/*
 * Wraps the WPF OpenFileDialog behind IFileOpenDialogService: callers set the title, start folder,
 * filter and options through properties, call ShowDialog, then read FileResult. The settings live
 * in fields, so they carry over from one call to the next.
 */
using GalaSoft.MvvmLight;
using Microsoft.Win32;

namespace Zenletia.VBUMShell.ViewModel
{
  internal class FileOpenDialogService : IFileOpenDialogService
  {
    private string _title;
    private string _initial_directory;
    private string _filter;
    private int _filter_index;
    private bool _restore_directory;
    private string _file_result;

    /// <summary>
    /// Every string starts empty rather than null, so ShowDialog passes the dialog defined values
    /// even when a caller sets nothing.
    /// </summary>
    public FileOpenDialogService()
    {
      _title = "";
      _initial_directory = "";
      _filter = "";
      _filter_index = 0;
      _restore_directory = false;
      _file_result = "";
    }

    public bool? ShowDialog()
    {
      // A new dialog is built on each call and filled from the stored settings.
      OpenFileDialog _dialog = new OpenFileDialog();
      _dialog.Title = _title;
      _dialog.InitialDirectory = _initial_directory;
      _dialog.Filter = _filter;
      _dialog.FilterIndex = _filter_index;
      _dialog.RestoreDirectory = _restore_directory;
      bool? result = _dialog.ShowDialog();
      // Only a confirmed choice updates FileResult; on cancel it keeps the previous path, or stays
      // empty if none was ever chosen.
      if (result == true)
      {
        _file_result = _dialog.FileName;
      }
      return result;
    }

    public string FileResult 
    {
        get { return _file_result; }
    }

    #region Automatic property accessors
    public string Title 
    {
      get { return _title; }
      set { _title = value; }
    }

    public string InitialDirectory 
    {
      get { return _initial_directory; }
      set { _initial_directory = value; }
    }

    public string Filter 
    {
      get { return _filter; }
      set { _filter = value; }
    }

    public int FilterIndex 
    {
      get { return _filter_index; }
      set { _filter_index = value; }
    }

    public bool RestoreDirectory 
    {
      get { return _restore_directory; }
      set { _restore_directory = value; }
    }
    #endregion
  }
}
