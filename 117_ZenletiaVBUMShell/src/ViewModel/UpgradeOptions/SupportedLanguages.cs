
/*
 * Languages handled by the upgrade options.
 */
namespace Zenletia.VBUMShell.ViewModel.UpgradeOptions
{
	public enum SupportedLanguages 
	{ 
		VB6, 
		VBNet,
		CSharp
	}
}
