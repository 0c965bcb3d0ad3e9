// Stand-in for National Instruments Measurement Studio UI collections (a stand-in, not the vendor's code):
// collections that keep their items, tell their owning graph about changes and set each plot's Owner.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace NationalInstruments.UI
{
	public abstract class OwnedCollection<T> : Collection<T> where T : class
	{
		protected OwnedCollection(object owner)
		{
			Owner = owner;
		}

		public object Owner { get; private set; }

		/// <summary>Raised after an item is added or removed.</summary>
		public event CollectionChangeEventHandler Changed;

		protected virtual void Attach(T item, object owner)
		{
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			Attach(item, Owner);
			OnChanged(CollectionChangeAction.Add, item);
		}

		protected override void SetItem(int index, T item)
		{
			Attach(this[index], null);
			base.SetItem(index, item);
			Attach(item, Owner);
			OnChanged(CollectionChangeAction.Refresh, item);
		}

		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			Attach(item, null);
			OnChanged(CollectionChangeAction.Remove, item);
		}

		protected override void ClearItems()
		{
			foreach (T item in this)
				Attach(item, null);
			base.ClearItems();
			OnChanged(CollectionChangeAction.Refresh, null);
		}

		private void OnChanged(CollectionChangeAction action, object item)
		{
			if (Changed != null)
				Changed(this, new CollectionChangeEventArgs(action, item));
		}
	}

	public class WaveformPlotCollection : OwnedCollection<WaveformPlot>
	{
		public WaveformPlotCollection(object owner) : base(owner)
		{
		}

		protected override void Attach(WaveformPlot item, object owner)
		{
			item.Owner = owner;
		}
	}

	public class ScatterPlotCollection : OwnedCollection<ScatterPlot>
	{
		public ScatterPlotCollection(object owner) : base(owner)
		{
		}

		protected override void Attach(ScatterPlot item, object owner)
		{
			item.Owner = owner;
		}
	}

	public class XYCursorCollection : OwnedCollection<XYCursor>
	{
		public XYCursorCollection(object owner) : base(owner)
		{
		}
	}

	public class XYAnnotationCollection : OwnedCollection<XYAnnotation>
	{
		public XYAnnotationCollection(object owner) : base(owner)
		{
		}
	}
}
