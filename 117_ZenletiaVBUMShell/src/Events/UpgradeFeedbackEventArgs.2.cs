using System;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMShell.Events
{
	/// <summary>
	/// Kinds of feedback an upgrade run reports to listeners.
	/// </summary>
	public enum UpgradeFeedbackEventTypes { Error, Output, Exit, PhaseChange, TimeSpan, License };

	public delegate void UpgradeFeedbackEventHandler(object sender, UpgradeFeedbackEventArgs e);

}
