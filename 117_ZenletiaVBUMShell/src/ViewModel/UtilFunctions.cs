/*
 * Sorts an ObservableCollection in place by sorting a copy and moving each item to its new index,
 * so bound views get Move notifications; null is ignored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Zenletia.VBUMShell.ViewModel
{
    public static class UtilFunctions
    {
        public static void Sort<T>(this ObservableCollection<T> collection, Comparison<T> comparison)
        {
            if (collection != null)
            {
                List<T> sortedList = new List<T>(collection);
                sortedList.Sort(comparison);
                for (int I = 0; I < sortedList.Count; I++)
                {
                    collection.Move(collection.IndexOf(sortedList[I]), I);
                }
            }
        }
    }
}
