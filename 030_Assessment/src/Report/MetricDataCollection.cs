using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents a strongly typed collection of <see cref="MetricData" /> objects.
	/// </summary>
	[Serializable]public class MetricDataCollection : DataCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public MetricDataCollection(){}
		
		/// <summary>
		/// Serialization constructor.
		/// </summary>
		protected MetricDataCollection(SerializationInfo info, 
		    StreamingContext context) : base(info, context) {}

		//=========================================================================
		
		/// <summary>
		/// Adds an <see cref="MetricData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="newMetric">A <see cref="MetricData" />.</param>
		///
		/// <exception cref="System.ArgumentException">
		/// The value contained in the specified <see cref="MetricData" />
		/// is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.InvalidOperationException">
		/// The value contained in the specified <see cref="MetricData" />
		/// already exists in this collection.
		/// </exception>
		public void Add(MetricData newMetric)
		{
			if (newMetric == null)
			{
				throw new ArgumentNullException("newMetric");
			}

			// Cannot be true, because Name from MemberData never returns null.
			if (newMetric.Name == null)
			{
				throw new InvalidOperationException();
			}

			// Metrics are keyed by name; two with the same name collide.
			this.BaseAdd(newMetric.Name, newMetric);
		}
		
		/// <summary>
		/// Adds an <see cref="MetricData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="parameter">An object that inherits from
		/// <see cref="MetricData" />.</param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// The specified object is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// The specified object is not an <see cref="MetricData" />.
		/// </exception>
		///
		/// <exception cref="System.InvalidOperationException">
		/// The value contained in the specified <see cref="MetricData" />
		/// is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// The value contained in the specified <see cref="MetricData" />
		/// already exists in this collection.
		/// </exception>
		public void Add(object parameter)
		{
            // Unlike MemberDataCollection, conversion and add errors are not caught here, so they
            // reach the caller.
            this.Add((MetricData)Convert.ChangeType(parameter, 
                typeof(MetricData), CultureInfo.CurrentCulture));
		}
		
		/// <summary>
		/// Accesses an <see cref="MetricData" /> in this collection.
		/// </summary>
		/// 
		/// <param name="name">
		/// A metric name.
		/// </param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// The specified parameter is <see langword="null" />.
		/// </exception>
		public MetricData this[string name]
		{
		    get
		    {
		        if (name == null)
		        {
		            throw new ArgumentNullException("name");
		        }
		
		        // Lookup by the name used as the key in Add.
		        return (MetricData)this.BaseGet(name);
		    }
		    set
		    {
		        if (name == null)
		        {
		            throw new ArgumentNullException("name");
		        }
		
		        this.BaseSet(name, value);
		    }
		}
		
		/// <summary>
		/// Accesses an <see cref="MetricData" /> in this collection.
		/// </summary>
		/// 
		/// <param name="index">
		/// A zero-based integer index.
		/// </param>
		///
		/// <returns>The specified <see cref="MetricData" />.</returns>
		public MetricData this[int index]
		{
		    get
		    {
		        // Position in insertion order.
		        return (MetricData)this.BaseGet(index);
		    }
		    set
		    {
		        this.BaseSet(index, value);
		    }
		}
	}
}
