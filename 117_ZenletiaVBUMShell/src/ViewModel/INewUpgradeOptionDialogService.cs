/*
 * Service for creating an upgrade option: its name, the option it is based on, the list to choose
 * from and the current one.
 */
using System;
using System.Collections.Generic;

namespace Zenletia.VBUMShell.ViewModel
{
	public interface INewUpgradeOptionDialogService
	{
		string UpgradeOptionName { get; set; }
		string BasedOn { get; set; }
		List<String> UpgradeOptionsList { get; set; }
		string CurrentUpgradeOption { get; set; }

		bool? Show();
	}
}
