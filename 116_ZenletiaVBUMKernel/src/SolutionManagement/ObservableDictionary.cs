/*
 * Dictionary that raises CollectionChanged after entries are added, set, removed or cleared
 * through its own members. These members hide the base ones with new instead of overriding them,
 * so calls made through a Dictionary<TKey, TValue> or IDictionary reference reach the base methods
 * and raise no event. Event items carry the key rather than the value, and the index passed is 0.
 */
using System.Collections.Generic;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	using System;
	using System.Collections.Specialized;

	public class ObservableDictionary<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>, INotifyCollectionChanged
	{
        #region Constructors
        public ObservableDictionary()
		{
		}
		public ObservableDictionary(int capacity)
			: base(capacity)
		{
		}
		public ObservableDictionary(IEqualityComparer<TKey> comparer)
			: base(comparer)
		{
		}
		public ObservableDictionary(IDictionary<TKey, TValue> dictionary)
			: base(dictionary)
		{
		}
		public ObservableDictionary(int capacity, IEqualityComparer<TKey> comparer)
			: base(capacity, comparer)
		{
		}
		public ObservableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
			: base(dictionary, comparer)
		{
		}
		#endregion Constructors

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		public new TValue this[TKey key]
		{
		    get
		    {
		        return base[key];
		    }
		    set
		    {
		        // The event fires after the value is stored: Add for a new key, otherwise Replace.
		        // Replace passes the key for both the new and the old item, because no value
		        // is carried.
		        bool existed = base.ContainsKey(key);
		        base[key] = value;
		        if (existed)
		            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, (object)key, (object)key, 0));
		        else
		            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (object)key, 0));
		    }
		}

		public new void Add(TKey key, TValue value)
		{
			// The event is raised only after base.Add succeeds; a duplicate key throws before any
			// notification.
			base.Add(key, value);
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (object)key, 0));
		}
		public new bool Remove(TKey key)
		{
			bool operationSucceed = base.Remove(key);
			// The event is raised even when the key was absent; the returned bool shows whether
			// anything was actually removed.
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (object)key, 0));
			return operationSucceed;
		}
		public new void Clear()
		{
			base.Clear();
			// Reset carries no items, so handlers must re-read the whole dictionary.
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
		protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
		{
			// Handlers run on the calling thread after the change is already stored.
			if (CollectionChanged != null)
				CollectionChanged(this, e);
		}
	}
}
