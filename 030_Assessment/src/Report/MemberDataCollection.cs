using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents a strongly typed collection of <see cref="MemberData" /> objects.
	/// </summary>
	[Serializable]public class MemberDataCollection : DataCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public MemberDataCollection(){}
		
		/// <summary>
		/// Serialization constructor.
		/// </summary>
		protected MemberDataCollection(SerializationInfo info, 
		    StreamingContext context) : base(info, context) {}

		//=========================================================================
		
        /// <summary>
        /// Adds a <see cref="MemberData" /> to this collection.
        /// </summary>
        /// 
        /// <param name="newMember">An object that inherits from
        /// <see cref="FileData" />.</param>
        ///
        /// <exception cref="System.ArgumentNullException">
        /// The specified object is <see langword="null" />.
        /// </exception>
        ///
        /// <exception cref="InvalidOperationException">
        /// The value contained in the specified <see cref="MemberData" />'s
        /// Name property is <see langword="null" />.
        /// </exception>
        ///
        /// <exception cref="System.ArgumentException">
        /// A <see cref="MemberData" /> with the same Name is already contained
        /// within this collection.
        /// </exception>
		public void Add(FileData newMember)
		{
			// Rejects null before Name is read.
			if (newMember == null)
			{
				throw new ArgumentNullException("newMember");
			}

			if (newMember.Name == null)
			{
				throw new InvalidOperationException();
			}

			// Keyed by Name; a second member with the same Name follows the duplicate rule of
			// BaseAdd.
			this.BaseAdd(newMember.Name, newMember);
		}

		/// <summary>
		/// Adds a <see cref="MemberData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="parameter">An object that inherits from
		/// <see cref="MemberData" />.</param>
		public void Add(object parameter)
		{
            // Every exception is swallowed, including a failed conversion, a null value and a
            // duplicate name, so the item is silently not added.
            try
            {
                this.Add((MemberData)Convert.ChangeType(parameter, 
                    typeof(MemberData), CultureInfo.CurrentCulture));
            }
            catch (Exception)
            {
            }
		}
  		
		/// <summary>
		/// Adds a <see cref="MemberData" /> to this collection.
		/// </summary>
		/// 
		/// <param name="newMember">A <see cref="MemberData" />.</param>
		///
		/// <exception cref="System.ArgumentNullException">
		/// The specified parameter is <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="InvalidOperationException">
		/// The specified <see cref="MemberData" />'s Name property is
		/// <see langword="null" />.
		/// </exception>
		///
		/// <exception cref="System.ArgumentException">
		/// This collection already contains a <see cref="MemberData" /> with the
		/// same Name.
		/// </exception>
		public void Add(MemberData newMember)
		{
			if (newMember == null)
			{
				throw new ArgumentNullException("newMember");
			}

			// Cannot be true, because Name never returns null.
			if (newMember.Name == null)
			{
				throw new InvalidOperationException();
			}

			// Keyed by Name, so Name must not change after the member is added.
			this.BaseAdd(newMember.Name, newMember);
		}

		/// <summary>
		/// Accesses a <see cref="MemberData" /> in this collection.
		/// </summary>
		/// 
		/// <param name="name">
		/// A <see cref="MemberData" /> name.
		/// </param>
		///
		/// <returns>The specified <see cref="MemberData" />.</returns>
		///
		/// <exception cref="System.ArgumentNullException">
		/// The specified parameter is <see langword="null" />.
		/// </exception>
		public MemberData this[string name]
		{
		    get
		    {
		        if (name == null)
		        {
		            throw new ArgumentNullException("name");
		        }
		
		        else return (MemberData)this.BaseGet(name);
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
		/// Accesses an <see cref="MemberData" /> in this collection.
		/// </summary>
		/// 
		/// <param name="index">
		/// A zero-based integer index.
		/// </param>
		///
		/// <returns>The specified <see cref="MemberData" />.</returns>
		public MemberData this[int index]
		{
		    get
		    {
		        // A zero-based position in insertion order.
		        return (MemberData)this.BaseGet(index);
		    }
		    set
		    {
                this.BaseSet(index, value);
		    }
		}
	}
}
