using System;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMShell.Events
{
	/// <summary>
	/// Kinds of feedback an upgrade run reports to listeners.
	/// </summary>
	public enum UpgradeFeedbackEventTypes { Error, Output, Exit, PhaseChange, TimeSpan, License,
		// Names the shell and the command line use for the same kinds: the end of a run, the time it took,
		// a message and an error.
		Step = Exit, TimeConsumed = TimeSpan, UpgradeTime = TimeSpan, Success = Output, XmlLoadError = Error };

	public delegate void UpgradeFeedbackEventHandler(object sender, UpgradeFeedbackEventArgs e);

}
