using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents a strongly typed collection of <see cref="IssueData" /> objects.
	/// </summary>
	[Serializable]public class IssueDataCollection : DataCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public IssueDataCollection(){}
		
		/// <summary>
		/// Serialization constructor.
		/// </summary>
        protected IssueDataCollection(SerializationInfo info, 
            StreamingContext context) : base(info, context) {}

		//=========================================================================
		
		/// <summary>
		/// Adds an <see cref="IssueData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="issue">A <see cref="IssueData" />.</param>
		///
		/// <exception cref="System.ArgumentException">
		/// The value contained in the specified <see cref="IssueData" />
		/// is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.InvalidOperationException">
		/// The value contained in the specified <see cref="IssueData" />
		/// already exists in this collection.
		/// </exception>
		public void Add(IssueData issue)
		{
			// Rejects null before the id is read.
			if (issue == null)
			{
				throw new ArgumentNullException("issue");
			}

			// A null id throws InvalidOperationException. An empty id is accepted as a key.
			if (issue.Id == null)
			{
				throw new InvalidOperationException();
			}

			// Keyed by Id, so Id should not be changed after the issue is added.
			this.BaseAdd(issue.Id, issue);
		}
		
		/// <summary>
		/// Adds an <see cref="IssueData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="parameter">An object that inherits from
		/// <see cref="IssueData" />.</param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// The specified object is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// The specified object is not an <see cref="IssueData" />.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// The value contained in the specified <see cref="IssueData" />
		/// is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.InvalidOperationException">
		/// The value contained in the specified <see cref="IssueData" />
		/// already exists in this collection.
		/// </exception>
		public void Add(object parameter)
		{
            // Convert.ChangeType works only if parameter is an IssueData or convertible to one;
            // otherwise it throws. The result then goes through the typed Add checks.
            this.Add((IssueData)Convert.ChangeType(parameter, typeof(IssueData), CultureInfo.CurrentCulture));
		}

        /// <summary>
        /// Accesses an <see cref="IssueData" /> in this collection.
        /// </summary>
        /// 
        /// <param name="id">
        /// An <see cref="IssueData" /> identifier.
        /// </param>
        ///
        /// <returns>The specified <see cref="IssueData" />.</returns>
        public IssueData this[string id]
		{
            get
            {
                if (id == null)
                {
                    throw new ArgumentNullException("id");
                }

                // Lookup by the same id string used as the key in Add.
                return (IssueData)this.BaseGet(id);
            }
            set
            {
                if (id == null)
                {
                    throw new ArgumentNullException("id");
                }

                this.BaseSet(id, value);
            }
		}
		
		/// <summary>
		/// Accesses an <see cref="IssueData" /> in this collection.
		/// </summary>
		/// 
		/// <param name="index">
		/// A zero-based integer index.
		/// </param>
		///
		/// <returns>The specified <see cref="IssueData" />.</returns>
        public IssueData this[int index]
		{
            get
            {    
                // A zero-based position in insertion order, as kept by the base collection.
                return (IssueData)this.BaseGet(index);
            }
            set
            {
                this.BaseSet(index, value);
            }
		}
	}
}
