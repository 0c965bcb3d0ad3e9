/*
 * Walks a DataCollection's values in insertion order by index. Any member throws
 * InvalidOperationException if the collection's Version differs from the one captured at
 * construction, unless the collection is read-only. The indexer gives random access to values
 * converted to integer text.
 */
using System;
using System.Collections;
using Microsoft.VisualBasic.CompilerServices;

namespace Assessment.Report
{
    [Serializable()]
    public class DataCollectionValuesEnumerator : IEnumerator
    {

        private DataCollection collection;
        private int position;
        private int versionM;

        public DataCollectionValuesEnumerator(DataCollection collection)
        {
            if (collection == null)
                throw new ArgumentNullException("collection");

            this.collection = collection;
            // This snapshot is compared by every later member; Reset does not refresh it, so after
            // a change a new enumerator is needed.
            this.Version = collection.Version;
            this.position = -1;
        }

        public bool MoveNext()
        {
            if (!collection.IsReadOnly && (Version != collection.Version))
                throw new InvalidOperationException();

            position++;
            return (position < collection.Count);

        }
        public void Reset()
        {
            if (!collection.IsReadOnly && (Version != collection.Version))
                throw new InvalidOperationException();

            this.position = -1;
        }

        public object Current
        {
            get
            {
                if (!collection.IsReadOnly && (Version != collection.Version))
                    throw new InvalidOperationException();

                // position is -1 before the first MoveNext and equals Count after the last one;
                // both are rejected.
                if ((position < 0) || (position >= collection.Count))
                    throw new InvalidOperationException();

                return collection.BaseGet(position);
            }
        }
        public string this[int pos] {
            get {
                if (!collection.IsReadOnly && (Version != collection.Version))
                    throw new InvalidOperationException();

                if ((pos < 0) || (pos >= collection.Count))
                    throw new InvalidOperationException();

                // Each value goes through Convert.ToInt32 with a null format provider and is then
                // turned into text. For example, true gives "1" and the string "42" gives "42",
                // while a value that is not IConvertible throws InvalidCastException.
                return Conversions.ToString(Convert.ToInt32(collection.BaseGet(pos), null));
            }
        }
        public int Version {
            get {
                return versionM;
            }
            set {
                versionM = value;
            }
        }
    }
}
