using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents a strongly typed collection of <see cref="ProjectData" /> objects.
	/// </summary>
	[Serializable]public class ProjectDataCollection : DataCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ProjectDataCollection(){}
		
		/// <summary>
		/// Serialization constructor.
		/// </summary>
		protected ProjectDataCollection(SerializationInfo info, 
		    StreamingContext context) : base(info, context) {}

		//=========================================================================
		
		/// <summary>
		/// Adds a <see cref="ProjectData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="newProject">A <see cref="ProjectData" />.</param>
		///
		/// <exception cref="System.ArgumentException">
		/// The value contained in the specified <see cref="ProjectData" />'s
        /// Location property is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.InvalidOperationException">
		/// The value contained in the specified <see cref="ProjectData" />'s
        /// Location property already exists in this collection.
		/// </exception>
		public void Add(ProjectData newProject)
		{
			if (newProject == null)
			{
				throw new ArgumentNullException("newProject");
			}

			// Projects are keyed by location, not by name.
			if (newProject.Location == null)
			{
				throw new InvalidOperationException();
			}

			// Two projects with the same location collide.
			this.BaseAdd(newProject.Location, newProject);
		}
  		
		/// <summary>
		/// Adds a <see cref="ProjectData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="parameter">An object that inherits from
		/// <see cref="ProjectData" />.</param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// The specified object is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// The specified object is not a <see cref="ProjectData" />.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// The value contained in the specified <see cref="ProjectData" />'s
        /// Location property is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.InvalidOperationException">
		/// The value contained in the specified <see cref="ProjectData" />'s
        /// Location property already exists in this collection.
		/// </exception>
		public void Add(object parameter)
		{
            // Conversion errors reach the caller.
            this.Add((ProjectData)Convert.ChangeType(parameter, 
                typeof(ProjectData), CultureInfo.CurrentCulture));
		}

		/// <summary>
		/// Accesses a <see cref="ProjectData" /> in this collection.
		/// </summary>
		/// 
		/// <param name="location">
		/// A <see cref="ProjectData" /> Location.
		/// </param>
		///
		/// <returns>The specified <see cref="ProjectData" />.</returns>
		///
		/// <exception cref="System.ArgumentNullException">
		/// The specified parameter is <see langword="null" />.
		/// </exception>
		public ProjectData this[string location]
		{
		    get
		    {
		        if (location == null)
		        {
		            throw new ArgumentNullException("location");
		        }
		
		        // Lookup by location.
		        return (ProjectData)this.BaseGet(location);
		    }
		    set
		    {
		        if (location == null)
		        {
		            throw new ArgumentNullException("location");
		        }
		
		        this.BaseSet(location, value);
		    }
		}
		
		/// <summary>
		/// Accesses a <see cref="ProjectData" /> in this collection.
		/// </summary>
		/// 
		/// <param name="index">
		/// A zero-based integer index.
		/// </param>
		///
		/// <returns>The specified <see cref="ProjectData" />.</returns>
		public ProjectData this[int index]
		{
		    get
		    {
		        // Position in insertion order.
		        return (ProjectData)this.BaseGet(index);
		    }
		    set
		    {
		        this.BaseSet(index, value);
		    }
		}
	}
}
