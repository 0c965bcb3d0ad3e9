/*
 * Service for an extended message box with info, caption, content and question text, and optional
 * Yes to All and Cancel buttons.
 */
using System.Windows;
using Zenletia.VBUMKernel;
using Microsoft.VisualBasic;

namespace Zenletia.VBUMShell.ViewModel
{
    public interface IMessageBoxPlusService
	{
		MessageBoxPlus.Result Show(string info, string caption, string content, string question, bool showYesToAll, bool showCancel);
	}
}
