using System;
using System.Collections;

namespace Assessment.Report
{
	/// <summary>
	/// Represents a strongly typed collection of <see cref="System.String" /> values.
	/// </summary>
	[Serializable]public class KeysCollection : ICollection
	{
		/// <summary>
		/// Standard constructor.
		/// </summary>
		///
		/// <param name="collection">
		/// A <see cref="DataCollection" /> that represents the 
		/// keys' parent collection.
		/// </param>
		public KeysCollection(DataCollection collection)
		{
			// Holds the parent collection itself, so keys and count always reflect its current
			// contents.
			this.collection = collection;
		}
		
		/// <summary>
		/// Accesses a key in this collection.
		/// </summary>
		/// 
		/// <param name="index">
		/// A zero-based integer index.
		/// </param>
		///
		/// <returns>The specified key.</returns>
        public string this[int index]
		{
            get
            {
	            // Delegates to GetKey, so the index rules are those of BaseGetKey.
	            return this.GetKey(index);
            }
		}

		//=========================================================================
  		
		/// <summary>
		/// Copies this collection to a string array.
		/// </summary>
		/// 
		/// <param name="array">
		/// A <see cref="System.String" /> array.
		/// </param>
		///
		/// <param name="index">
		/// An integer index.
		/// </param>
        public void CopyTo(string[] array, int index)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            // Enumerates this collection's enumerator, which walks the parent's keys, so what is
            // copied is whatever that enumerator yields.
            foreach (object item in this)
            {
                // Elements are written from index on; the array needs Count free slots after
                // index.
                array.SetValue(item, index);
                index++;
            }
        }

		/// <summary>
		/// Copies this collection to an array.
		/// </summary>
		/// 
		/// <param name="array">
		/// An array.
		/// </param>
		///
		/// <param name="index">
		/// An integer index.
		/// </param>
		public void CopyTo(Array array, int index)
		{
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            foreach (object item in this)
            {
                array.SetValue(item, index);
                index++;
            }
		}
		
		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		///
		/// <returns>
		/// An <see cref="IEnumerator" />.
		/// </returns>
        public IEnumerator GetEnumerator() 
        {
            // Returns an enumerator over the parent collection's keys.
            for (int i = 0; i < this.Count; i++)
            {
                yield return this.GetKey(i);
            }
        }
		
		/// <summary>
		/// Gets a key by index.
		/// </summary>
		/// 
		/// <param name="index">
		/// The zero-based index of the key.
		/// </param>
		///
		/// <returns>
		/// The key corresponding to the specified index.
		/// </returns>
        public string GetKey(int index)
		{
            // The key at this position in the parent collection.
            return this.collection.BaseGetKey(index);
		}

		//=========================================================================
  		
		/// <summary>
		/// Gets the number of keys contained in this collection.
		/// </summary>
		/// 
		/// <value>
		/// Returns the number of keys contained in this collection.
		/// </value>
		public int Count
		{
            get
            {
                // The count of the parent collection; keys and entries are one to one.
                return this.collection.Count;
            }
		}

		/// <summary>
		/// Gets a value indicating whether access to this collection is synchronized.
		/// </summary>
		/// 
		/// <value>
		/// Returns <see langword="false" />.
		/// </value>
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to this collection.
		/// </summary>
		/// 
		/// <value>
		/// Returns an object that can be used to synchronize access to this collection.
		/// </value>
		public object SyncRoot
		{
			get
			{
                // The parent collection is the sync object, so locking it also guards this view.
                return this.collection;
			}
		}

		//=========================================================================

		#region "Implementation"

        private DataCollection collection;

		#endregion
	}
}
