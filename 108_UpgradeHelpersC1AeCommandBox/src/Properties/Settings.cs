using System.CodeDom.Compiler;
using System.Configuration;
using System.Security.Permissions;
using System.IO.IsolatedStorage;
namespace UpgradeHelpers.C1AeCommandBox.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}
