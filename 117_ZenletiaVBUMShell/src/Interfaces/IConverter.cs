/*
 * Contract for a converter that runs one upgrade step on a solution and raises feedback events
 * while doing so.
 */
using Zenletia.VBUMShell.Events;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMShell.SolutionManagement;

namespace Zenletia.VBUMShell.Interfaces
{
	public interface IConverter
	{
		event Zenletia.VBUMShell.Events.UpgradeFeedbackEventHandler UpgradeFeedbackHandler;
		void Execute(VBUpgradeSolution gVBUpgradeSolution, UpgradeStep upgradeStep);
	}
}
