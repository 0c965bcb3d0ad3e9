/*
 * Name-keyed collection of BindingData built on DataCollection, with a typed Add and indexers by
 * name or by position.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Assessment.Report
{
	[Serializable()]
	public class BindingDataCollection : DataCollection
	{
		public BindingDataCollection()
		{
		}
		protected BindingDataCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		public void Add(BindingData newBinding)
		{
			if(newBinding == null)
			{
				throw new ArgumentNullException("newBinding");
			}
			// A binding without a name can't be keyed, so it is rejected before it reaches the
			// base store.
			if(newBinding.Name == null)
			{
				throw new InvalidOperationException();
			}
			BaseAdd(newBinding.Name, newBinding);
		}
		public void Add(object parameter)
		{
			// For an object that already is a BindingData, the conversion returns it unchanged;
			// other objects must be convertible, or Convert.ChangeType throws.
			Add((BindingData) Convert.ChangeType(parameter,
				typeof(BindingData), CultureInfo.CurrentCulture));
		}

		public BindingData this[string name]
		{
			get
			{
				if(name == null)
				{
					throw new ArgumentNullException("name");
				}
				return (BindingData) BaseGet(name);
			}
			set
			{
				if(name == null)
				{
					throw new ArgumentNullException("name");
				}
				BaseSet(name, value);
			}
		}
		public BindingData this[int index]
		{
			get
			{
				return (BindingData) BaseGet(index);
			}
			set
			{
				BaseSet(index, value);
			}
		}
	}
}
