/*
 * Service that asks the user for one text value under a given message and title, returned through
 * Value.
 */
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using GalaSoft.MvvmLight.Command;
using Zenletia.VBUMKernel.Enums;
using Microsoft.Win32;

namespace Zenletia.VBUMShell.ViewModel
{
	public interface IInputDialogService
	{
		string Value { get; set; }

		bool? ShowDialog(string message, string title);
	}
}
