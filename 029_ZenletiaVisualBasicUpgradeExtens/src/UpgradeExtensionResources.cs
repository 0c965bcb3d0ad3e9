/*
 * Loads resource strings by id from one shared resource manager and can fill in up to two format
 * arguments using the current UI culture. Any load or format exception is recorded and cleared
 * through the Visual Basic project error state, so callers see null rather than an exception. The
 * one-argument overload forwards to the two-argument one.
 */
#pragma warning disable
using Zenletia.Resources.Intefaces;
using Zenletia.Resources.Managers;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Zenletia.VisualBasic.UpgradeExtensions
{
    [ComVisible(false)]
    internal class UpgradeExtensionResources
    {
        /// <summary>
        /// Initialized once and shared by every overload.
        /// </summary>
        private static IResourceManager rm = My.Resources.ResourceManager;
        public static string GetString(string id)
        {
            string result = null;
            try
            {
                result = rm.LoadString(id);
            }
            catch (Exception e)
            {
                // The Visual Basic error is set and then cleared at once, so no error state
                // lingers.
                ProjectData.SetProjectError(e);
                result = null;
                ProjectData.ClearProjectError();
            }
            return result;
        }
        public static string GetString(string id, string arg1, string arg2)
        {
            string result = null;
            string formatted = null;

            // A format string using only {0} ignores arg2, while one referring to {2} throws,
            // which yields null.
            object[] strFormat = { arg1, arg2 };
            try
            {
                result = rm.LoadString(id);
                try
                {
                    // For example, "Missing {0} in {1}" with "a" and "b" gives "Missing a in b".
                    formatted = string.Format(Thread.CurrentThread.CurrentUICulture, result, strFormat);

                }
                catch (Exception e)
                {
                    ProjectData.SetProjectError(e);
                    formatted = null;
                    ProjectData.ClearProjectError();
                }

            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                result = null;
                ProjectData.ClearProjectError();
            }
            // Returns the formatted text, so a failure while loading or while formatting returns
            // null.
            return formatted;
        }

        public static string GetString(string id, string arg1)
        {
            // An empty string fills {1}.
            return GetString(id, arg1, "");
        }
    }
}
