/*
 * Service for the set-reference dialog. It is given the solution and reference view models, a
 * warning kind, the projects using that reference and a skip flag. Show returns a Windows Forms
 * DialogResult.
 */
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
	public interface ISetReferenceDialogService
	{
		SolutionViewModel Solution { get; set; }
		ReferenceViewModel Reference { get; set; }
        bool SkipShow { get; set; }
		Zenletia.VBUMKernel.SolutionManagement.Warning.warningNames WarningType { get; set; }
		List<Zenletia.VBUMKernel.SolutionManagement.TUpgradeProject> ProjectsByRef { get; set; }

		DialogResult Show();
	}
}
