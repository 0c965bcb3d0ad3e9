/*
 * Wraps a Windows Forms folder picker behind IFolderBrowserDialogService. Callers set Description
 * and SelectedPath, call ShowDialog, and on a true result read the chosen folder back from
 * SelectedPath.
 */
using System;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
    class FolderBrowserDialogService : IFolderBrowserDialogService
    {
        #region Properties
        public Boolean ShowNewFolderButton { get; set; }

        public string Description { get; set; }

        public string SelectedPath { get; set; }
        #endregion

        #region Methods
        public bool? ShowDialog()
        {
            FolderBrowserDialog vbFolderBrowserDialog = new FolderBrowserDialog();
            vbFolderBrowserDialog.Description = this.Description;
            vbFolderBrowserDialog.SelectedPath = this.SelectedPath;

            // Only an OK result copies the picked folder back; on cancel SelectedPath keeps the
            // value the caller set.
            if (vbFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.SelectedPath = vbFolderBrowserDialog.SelectedPath;
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }



}
