/*
 * Keeps the most recently opened solutions as a bindable list mirrored from the user settings.
 * RecentFilesViewModel is a lazily created shared instance whose items are rebuilt from the
 * settings list, so the two must stay in the same order. Each RecentFile stores a zero-based
 * position and exposes it one-based through Index, which in turn yields a single-key keyboard tip.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUMShell.ViewModel
{
    public class RecentFile : INotifyPropertyChanged
    {      
        int index;
        string fullPath;

        public RecentFile(int index, string fullPath)
        {
            this.index = index;
            this.fullPath = fullPath;
        }

        public string DisplayName
        {
            get
            {
                return Path.GetFileName(fullPath);
            }
        }

        public string FullPath
        {
            get 
            {
                return fullPath;
            }
            set
            {
                fullPath = value;
                RaisePropertyChanged("FullPath");
                RaisePropertyChanged("DisplayName");
            }
        }

        public int Index
        { 
            get 
            {
                // Stored zero-based but returned one-based, while the setter takes the zero-based
                // value; e.g. setting 2 makes Index read 3.
                return index + 1;
            }
            set
            {
                this.index = value;
                RaisePropertyChanged("Index");
                RaisePropertyChanged("KeyTip");
            }
        }

        public string KeyTip
        {
            get
            {
                // Positions 1 to 9 map to their digit, the tenth entry uses 0 and any later entry
                // gets no key tip. With the ten-entry limit, every item has a key tip.
                if (Index > 9)
                {
                    if (Index == 10)
                    {
                        return "0";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }

                return Index.ToString();
            }
        }

        #region INotify implementation
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

    public class RecentFilesViewModel : ObservableCollection<RecentFile>
    {
        private const int LIMITFILES = 10;
        UserSettings userSettings;

        private static RecentFilesViewModel instance;

        public RecentFilesViewModel()
        {
            userSettings = UserSettings.Instance;

            // Initialize list
            foreach (string recentSolution in userSettings.RecentSolutions)
            {
                // Count before each Add is the zero-based position of the new item, so items are
                // numbered in settings order.
                this.Add(new RecentFile(Count, recentSolution));
            }
        }

        public static RecentFilesViewModel Instance
        {
            get
            {
                if (instance == null)
                    return instance = new RecentFilesViewModel();
                else
                    return instance;
            }
        }

        public void AddRecentSolution(string recentSolution)
        {
            // Removing and then inserting at the front moves an existing entry to the top instead
            // of duplicating it; e.g. A,B,C plus B gives B,A,C.
            userSettings.RecentSolutions.Remove(recentSolution);
            userSettings.RecentSolutions.Insert(0, recentSolution);

            if (userSettings.RecentSolutions.Count > LIMITFILES)
            {
                // Entries past the tenth are dropped from the settings list itself, not only from
                // the displayed collection.
                userSettings.RecentSolutions.RemoveRange(LIMITFILES, userSettings.RecentSolutions.Count - LIMITFILES);
            }

            this.ClearItems();

            foreach (string newRecentSolution in userSettings.RecentSolutions)
            {
                // Count is the position being filled, so each settings entry is read by its index
                // in order.
                this.Add(new RecentFile(Count, userSettings.RecentSolutions[Count]));
            }
        }

        new public void Remove(string solutionToRemove)
        {
            // The position is read before removal because the collection item at that same
            // position is removed next, which relies on both lists sharing their order.
            int indexOfSolutionToRemove = userSettings.RecentSolutions.IndexOf(solutionToRemove);

            if (userSettings.RecentSolutions.Remove(solutionToRemove))
            {
                this.RemoveAt(indexOfSolutionToRemove);

                int limit = Math.Min(LIMITFILES, Count);
                // Only the items after the removed one shift up, so renumbering starts there. For
                // example, removing position 1 of four renumbers the old positions 2 and 3 to 1
                // and 2, which display as 2 and 3.
                for (int i = indexOfSolutionToRemove; i < limit; i++)
                {
                    base.Items[i].Index = i;
                }
            }
        }
    }
}
