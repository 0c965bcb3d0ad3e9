/*
 * Opens frmNewUpgradeOption seeded with the existing option names and the current option. On OK it
 * exposes the new option's name, and the option it is based on, through UpgradeOptionName and
 * BasedOn.
 */
using System.Collections.Generic;

namespace Zenletia.VBUMShell.ViewModel
{
    class NewUpgradeOptionDialogService : INewUpgradeOptionDialogService
    {
        #region Methods


        public string UpgradeOptionName { get; set; }
        public string BasedOn { get; set; }
        public List<string> UpgradeOptionsList { get; set; }
        public string CurrentUpgradeOption { get; set; }

        public bool? Show()
        {
            frmNewUpgradeOption frm = new frmNewUpgradeOption(UpgradeOptionsList,CurrentUpgradeOption);
            frm.ShowDialog();
            // The outcome is read from the form's own result field, not from ShowDialog's return
            // value.
            if (frm.result == System.Windows.Forms.DialogResult.OK)
            {
                this.UpgradeOptionName = frm.UpgradeOptionName;
                this.BasedOn = frm.BaseOn;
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
