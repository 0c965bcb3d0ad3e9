/*
 * Passes all six arguments unchanged to the kernel's MessageBoxPlus.Show and returns its result;
 * as an explicit interface member, it is reachable only through IMessageBoxPlusService.
 */
using System.Windows.Forms;
using Zenletia.VBUMKernel;

namespace Zenletia.VBUMShell.ViewModel
{
  class MessageBoxPlusService : IMessageBoxPlusService
  {
    MessageBoxPlus.Result IMessageBoxPlusService.Show(string info, string caption, string content, string question, bool showYesToAll, bool showCancel)
    {
      return MessageBoxPlus.Show
      (
        info,
        caption,
        content,
        question,
        showYesToAll,
        showCancel
      );
    }
  }
}
