/*
 * Wraps the Win32 save-file dialog for callers that use ISaveFileDialogService. The caller sets
 * Title, InitialDirectory, Filter, FilterIndex and RestoreDirectory, then calls ShowDialog, which
 * copies those values into a fresh SaveFileDialog each time. After ShowDialog returns true, the
 * chosen path can be read from FileResult. Nothing is kept between calls except these settings and
 * the last accepted file name.
 */
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace Zenletia.VBUMShell.ViewModel
{
    class SaveFileDialogService : ISaveFileDialogService
    {
        #region ISaveFileDialogService Members

        private string _title;
        private string _initial_directory;
        private string _filter;
        private int _filter_index;
        private bool _restore_directory;
        /// <summary>
        /// Holds the last confirmed file name. It starts empty and is only overwritten by a dialog
        /// that returns true, so a cancelled dialog leaves the previous path in place.
        /// </summary>
        private string _file_result;

        public SaveFileDialogService()
        {
            _title = "";
            _initial_directory = "";
            _filter = "";
            _filter_index = 0;
            _restore_directory = false;
            _file_result  = "";
        }
        public bool? ShowDialog()
        {
            // AddExtension is always on, so a name typed without an extension gets one from the
            // selected filter.
            SaveFileDialog dlg = new SaveFileDialog() { AddExtension = true, Title = _title, InitialDirectory = _initial_directory, Filter = _filter, FilterIndex = _filter_index, RestoreDirectory = _restore_directory };
            bool? result = dlg.ShowDialog();

            // ShowDialog returns a nullable bool, and both false and null count as "not accepted"
            // here.
            if (result == true)
            {
                _file_result = dlg.FileName;
            }
            return result;
        }
        /// <summary>
        /// Set via ShowDialog
        /// </summary>
        public string FileResult
        {
            get { return _file_result; }
        }
        /// <summary>
        /// The dialog box title.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// The Directory Initially selected for dialog display
        /// </summary>
        public string InitialDirectory
        {
            get { return _initial_directory; }
            set { _initial_directory = value; }
        }
        /// <summary>
        /// Filters to apply
        /// </summary>
        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }
        /// <summary>
        /// The index of the filter to apply
        /// </summary>
        public int FilterIndex
        {
            get { return _filter_index; }
            set { _filter_index = value; }
        }
        /// <summary>
        /// Restore the directory if changed during dialog
        /// </summary>
        public bool RestoreDirectory
        {
            get { return _restore_directory; }
            set { _restore_directory = value; }
        }
        #endregion
    }
}
