/*
 * Opens the license form modally and maps its result to true only for OK, false for anything else,
 * never null.
 */
using GalaSoft.MvvmLight;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
  class LicenseInfoDialogService : ILicenseInfoDialogService
  {
    public bool? ShowDialog()
    {
      frmLicenseInfo newLicDialog = new frmLicenseInfo();

      //Caution: ShowDialog() is not async!
      if (newLicDialog.ShowDialog() == DialogResult.OK)
      {
        return true;
      }
      else
      {
        return false;
      }
    }
  }
}
