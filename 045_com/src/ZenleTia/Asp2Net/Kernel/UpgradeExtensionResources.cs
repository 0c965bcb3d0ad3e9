/*
 * Supplies localized conversion-report strings. On first use, the "ConversionReport" resources are
 * loaded in the UI culture from user settings and cached in a static field. The GetString
 * overloads then look up an id with zero, one or two arguments.
 */
using Zenletia.Resources.Intefaces;
using System.Runtime.InteropServices;

namespace ZenleTia.Asp2Net.Kernel
{
	[ComVisible(false)]
	public class UpgradeExtensionResources
	{
		private static Zenletia.Resources.Intefaces.IResourceManager rm;

		internal static Zenletia.Resources.Intefaces.IResourceManager Resources
		{
			get
			{								
				// The culture is applied to the shared ResxManager before loading. Later calls
				// reuse the cached manager and do not reread the setting.
				if((null == rm)) 
				{
					Zenletia.VBUpgrade.UserSettings setting = Zenletia.VBUpgrade.UserSettings.Instance;
					Zenletia.Resources.ResxManager resMan = Zenletia.Resources.ResxManager.Instance;
					resMan.Culture = new System.Globalization.CultureInfo(setting.UiCulture);
					rm = Zenletia.Resources.ResxManager.Instance.LoadResources("ConversionReport");
				}
				return rm;
			}
		}

        public static string GetString(string id)
        {
            return Resources.LoadString(id);
        }

        public static string GetString(string id, string arg1, string arg2)
        {
            return Resources.LoadString(id,new object[]{arg1,arg2});
        }

        public static string GetString(string id, string arg1)
        {
            // Always passes two arguments, the second empty, so text that uses a second
            // placeholder gets "" for it.
            return Resources.LoadString(id, new object[] { arg1, "" });
        }
		

	}
}
