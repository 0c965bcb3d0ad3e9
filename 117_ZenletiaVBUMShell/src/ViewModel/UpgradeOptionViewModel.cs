/*
 * Represents one group of upgrade options. AddItemGroup fills the group's list of values and may
 * mark one as selected, Sort then reorders that list, and changing the selected value raises a
 * notification that the owning summary view model listens for. The LinkToGroup command opens the
 * group's documentation: through the online URL when the wininet connection check passes,
 * otherwise as a local PDF launched through a hidden cmd.exe. The group's display name comes from
 * the feature string resources and falls back to the raw group name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;
using GalaSoft.MvvmLight.Command;
using Zenletia.VBUMKernel.SolutionManagement;


namespace Zenletia.VBUMShell.ViewModel
{
    public class UpgradeOptionViewModel : ViewModelBase
    {
        public UpgradeOptionViewModel()
        {
            // The command acts on the option passed as its parameter rather than on this instance,
            // and CanExecute always allows it.
            LinkToGroup = new RelayCommand<UpgradeOptionViewModel>(x => ShowOption(x), x => CanExecute(x));
        }

        /// <summary>
        /// Display names that Sort treats as a two-value On/Off group.
        /// </summary>
        private static List<string> OnOffList = new List<string>() { "On", "Off" };
        /// <summary>
        /// Native wininet call that ShowOption uses to choose between the online URL and the local
        /// PDF.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        private UpgradeOptionItemValueViewModel _selectedOptionsForGroup;

        private ObservableCollection<UpgradeOptionItemValueViewModel> _upgradeOptionsForGroup = new ObservableCollection<UpgradeOptionItemValueViewModel>();

        bool CanExecute(UpgradeOptionViewModel option)
        {
            return true;
        }

        /// <summary>
        /// Indicates whether the current machine is connected to the Internet.
        /// </summary>
        /// <returns></returns>
        public bool IsConnectedToInternet(string url)
        {
            // Any failure to open the URL, such as a malformed address or a network error, is
            // reported as false instead of being thrown.
            try
            {
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead(url))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public bool IsGoogleChromeInstalled()
        {
            // Reads the default value of the ChromeHTML open command. A value shaped like
            // "C:\dir\chrome.exe" --args splits on quotes into an empty first part and the path,
            // so split[1] is the executable. A missing value, or one without quotes, counts as not
            // installed.
            var exePath = Registry.GetValue(@"HKEY_CLASSES_ROOT\ChromeHTML\shell\open\command", null, null) as string;
            if (exePath != null)
            {
                var split = exePath.Split('"');
                exePath = split.Length >= 2 ? split[1] : null;
            }
            return exePath != null;
        }

        void ShowOption(UpgradeOptionViewModel option)
        {
            try
            {
                int connectionDescription; //This variable is the answer of the Description
                //If we have connection
                var url = string.Format("\"{0}\"", option.DocumentationURL);
                // Process.Start receives the quoted DocumentationURL and leaves it to the shell to
                // open.
                if (InternetGetConnectedState(out connectionDescription, 0))
                {
                    Process.Start(new ProcessStartInfo(url));
                }
                else//There is not connection
                {
                    // The PDF is looked for in an UpgradeOptionDocumentation folder next to the
                    // executing assembly and is named after the category. For example, category
                    // Grids gives ...\UpgradeOptionDocumentation\GridsDocumentation.pdf.
                    var documentationURL = string.Format(@"{0}\UpgradeOptionDocumentation\{1}Documentation.pdf", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), option.Category).Replace("\"", string.Empty);
                    // Turns the URL's last segment into a PDF anchor. For example,
                    // 1-Intro#id-1-1-Setup becomes 1 Intro#1 1 Setup here, and then 1. Intro#1 1
                    // Setup after the next line.
                    var href = Path.GetFileName(option.DocumentationURL).Replace("#id-", "#").Replace('-', ' ');
                    // If the anchor has no space, IndexOf returns -1 and Insert throws. The outer
                    // catch logs that, and no document is opened.
                    href = href.Insert(href.IndexOf(' '), ".").Replace("\"", string.Empty);
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    //Starting without app to hide the console window
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.FileName = "cmd.exe";
                    startInfo.ErrorDialog = false;
                    startInfo.CreateNoWindow = true;
                    string arguments = null;
                    if (IsGoogleChromeInstalled())
                    {
                        arguments = string.Format(@"/c start chrome ""file:///{0}{1}""", documentationURL, href);
                        startInfo.Arguments = arguments;
                        Process.Start(startInfo);
                    }
                    else
                    {
                        startInfo.Arguments = string.Format(@"/c ""{0}""", documentationURL);
                        Process.Start(startInfo);
                    }
                }
            }
            catch (Exception exc)
            {
                // A failed launch or a malformed anchor is logged here and not rethrown to the
                // command.
                Logger.Instance.AddEntry(exc);
            }
        }


        #region Properties
        public string FeatureType
        {
            get;
            set;
        }

        public bool ReferenceFound
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        public string Group
        {
            get;
            set;
        }

        public bool HasDocumentationURL { get; set; }

        public string DocumentationURL { get; set; }

        public bool HasNugetUsed { get; set; }
        public string NugetUsed { get; set; }

        public string GroupName
        {
            get
            {
                string localizedName = string.Empty;
                // Looks up Group_ plus the group name, for example Group_Grids, and uses the raw
                // Group when no resource exists.
                localizedName = Zenletia.StringResources.Features.ResourceManager.GetString("Group_" + this.Group);
                if (localizedName == null)
                {
                    localizedName = this.Group;
                }
                return localizedName;
            }
        }

        public RelayCommand<UpgradeOptionViewModel> LinkToGroup { get; private set; }

        public ObservableCollection<UpgradeOptionItemValueViewModel> UpgradeOptionsForGroup
        {
            get { return _upgradeOptionsForGroup; }
            set { _upgradeOptionsForGroup = value; RaisePropertyChanged("UpgradeOptionsForGroup"); }
        }

        /// <summary>
        /// Builds one value for this group. The value's ItemValue is a resource key that its
        /// LocalizedName resolves.
        /// </summary>
        public void AddItemGroup(string key, string value, bool selected, bool isNewDotNETCompatible, bool newDotNETMode, bool newDotNETSelected, string nugetDescription)
        {
            UpgradeOptionItemValueViewModel optionValue = new UpgradeOptionItemValueViewModel();
            optionValue.Key = key;
            optionValue.ItemValue = value;
            optionValue.NugetDescription = nugetDescription;
            // A value becomes the selection when it is selected outside new .NET mode, or when the
            // caller flags it as selected for new .NET. If several qualify, the last one added
            // wins.
            if ((selected && !newDotNETMode) || newDotNETSelected)
            {
                SelectedUpgradeOptionsForGroup = optionValue;
            }

            optionValue.IsNewDotNETCompatible = isNewDotNETCompatible;

            this._upgradeOptionsForGroup.Add(optionValue);
        }

        public void Sort()
        {
            // Only a two-value group whose display names are both On or Off is reordered.
            // Comparing in descending order puts On before Off, because n sorts after f.
            if (this._upgradeOptionsForGroup.Count == 2 && OnOffList.Contains(this._upgradeOptionsForGroup[0].LocalizedName) && OnOffList.Contains(this._upgradeOptionsForGroup[1].LocalizedName))
            {
                //Order the Group in Reverse order [On,Off].
                _upgradeOptionsForGroup.Sort(new Comparison<UpgradeOptionItemValueViewModel>((x, y) => -1 * x.LocalizedName.CompareTo(y.LocalizedName)));
            }

            // A value displayed as To COM Interop is moved to the end of the list, after any
            // On/Off ordering.
            var depends_on_the_source_code = _upgradeOptionsForGroup.FirstOrDefault(x => x.LocalizedName.Equals("To COM Interop"));
            if (depends_on_the_source_code != null)
            {
                _upgradeOptionsForGroup.Remove(depends_on_the_source_code);
                _upgradeOptionsForGroup.Add(depends_on_the_source_code);
            }
        }

        public UpgradeOptionItemValueViewModel SelectedUpgradeOptionsForGroup
        {
            get { return _selectedOptionsForGroup; }
            set
            {

                // Assigning the same instance again raises nothing. Otherwise the notification
                // triggers the summary view model's save of the new choice.
                if (value != _selectedOptionsForGroup)
                {
                    _selectedOptionsForGroup = value;
                    RaisePropertyChanged("SelectedUpgradeOptionsForGroup");

                }
            }
        }
        #endregion
    }
}
