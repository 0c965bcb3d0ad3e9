/*
 * Base store for named collections. Each value is wrapped in an entry kept both in an ArrayList,
 * for insertion order and index access, and in a Hashtable, for lookup by name, with a separate
 * slot for the entry whose name is null. Adds, removes, sets and clears bump a version counter
 * that DataCollectionValuesEnumerator checks to detect edits during enumeration. Binary
 * serialization writes keys and values as parallel arrays; the deserialization constructor only
 * keeps the SerializationInfo, and OnDeserialization rebuilds the stores later. Derived
 * collections add typed Add methods and indexers over the protected Base methods.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Assessment.Report
{
    [Serializable()]
    [System.Xml.Serialization.XmlType(IncludeInSchema=false)]
    public class DataCollection : ICollection, IEnumerable, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// Used as the Hashtable's hashing and equality, and the comparer is also used by
        /// BaseRemove to find the list entry, so the pair must agree on which names are equal.
        /// </summary>
        private IComparer _comparer;
        private IHashCodeProvider _hashCodeProvider;
        bool _IsReadOnly;
        private KeysCollection _keys;
        int collectionVersion;
        private ArrayList entries;
        private Hashtable entriesTable;
        /// <summary>
        /// Entry stored under a null name; Hashtable refuses null keys, so it is tracked here
        /// instead.
        /// </summary>
        private DataObjectEntry nullKeyEntry;
        /// <summary>
        /// Held only between the deserialization constructor and OnDeserialization.
        /// </summary>
        SerializationInfo serializationInfo;

        protected DataCollection()
        {
            _IsReadOnly = false;
            // The invariant-culture case-insensitive pair makes "Text" and "TEXT" the same key
            // whatever the current culture is.
            _hashCodeProvider = new CaseInsensitiveHashCodeProvider(CultureInfo.InvariantCulture);
            _comparer = new CaseInsensitiveComparer(CultureInfo.InvariantCulture);
            Reset();
        }
        protected DataCollection(int capacity)
        {
            _IsReadOnly = false;
            _hashCodeProvider = new CaseInsensitiveHashCodeProvider(CultureInfo.InvariantCulture);
            _comparer = new CaseInsensitiveComparer(CultureInfo.InvariantCulture);
            Reset(capacity);
        }

        protected DataCollection(IHashCodeProvider hashCodeProvider, IComparer comparer)
        {
            _IsReadOnly = false;
            _hashCodeProvider = hashCodeProvider;
            _comparer = comparer;
            Reset();
        }
        /// <summary>
        /// Leaves the stores and the comparers unset; the collection cannot be used until
        /// OnDeserialization has run.
        /// </summary>
        protected DataCollection(SerializationInfo info, StreamingContext context)
        {
            _IsReadOnly = false;
            serializationInfo = info;
        }

        protected DataCollection(int capacity, IHashCodeProvider hashCodeProvider, IComparer comparer)
        {
            _IsReadOnly = false;
            _hashCodeProvider = hashCodeProvider;
            _comparer = comparer;
            Reset(capacity);
        }

        protected void BaseAdd(string name, object value)
        {

            if (_IsReadOnly)
                throw new NotSupportedException();

            DataObjectEntry entry = new DataObjectEntry(name, value);

            if (name != null)
            {
                // An existing name makes the call a no-op: the first value stays, and Count and
                // Version are unchanged. For example, adding "Caption" then "caption" leaves Count
                // at 1.
                if (entriesTable[name] != null)
                    return;
                entriesTable.Add(name, entry);
            }
            else if (nullKeyEntry == null)
            {
                nullKeyEntry = entry;
            }
            // A null name reaches this line even when nullKeyEntry is already set, so a second
            // null-named value is appended to the list while lookup by null keeps returning the
            // first one.
            entries.Add(entry);
            collectionVersion++;
        }

        protected void BaseClear()
        {
            if (_IsReadOnly)
                throw new NotSupportedException();

            Reset();
        }

        /// <summary>
        /// The index is into insertion order; an index outside 0 to Count-1 makes ArrayList throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public object BaseGet(int index)
        {
            DataObjectEntry entry = (DataObjectEntry)entries[index];
            return entry.value;
        }

        /// <summary>
        /// Returns null both for a missing name and for a name whose stored value is null.
        /// </summary>
        protected object BaseGet(string name)
        {
            DataObjectEntry entry = FindEntry(name);
            return entry != null ? entry.value : null;
        }

        /// <summary>
        /// Keys come back in insertion order, with the null-named entry appearing as null.
        /// </summary>
        protected string[] BaseGetAllKeys()
        {
            int len = entries.Count;
            string[] keys = new string[len];
            for (int i = 0; i <= len - 1; i++)
            {
                keys[i] = BaseGetKey(i);
            }
            return keys;
        }

        protected object[] BaseGetAllValues()
        {
            int length = entries.Count;
            object[] values = new object[length];
            for (int i = 0; i <= length - 1; i++) {
                values[i] = BaseGet(i);
            }
            return values;
        }

        /// <summary>
        /// The type argument is the element type of the new array; the cast to object[] holds only
        /// for reference element types, so a value type throws InvalidCastException.
        /// </summary>
        protected object BaseGetAllValues(Type type)
        {
            int length = entries.Count;
            object[] values = (object[])Array.CreateInstance(type, length);
            for (int i = 0; i <= length - 1; i++) {
                values[i] = BaseGet(i);
            }
            return values;
        }

        public string BaseGetKey(int index)
        {
            DataObjectEntry entry = (DataObjectEntry)entries[index];
            return entry.Key;
        }

        /// <summary>
        /// Counts only named entries, so a collection holding just a null-named entry reports
        /// false.
        /// </summary>
        protected bool BaseHasKeys()
        {
            return entriesTable.Count > 0;
        }

        protected void BaseRemove(string name)
        {
            if (_IsReadOnly)
                throw new NotSupportedException();

            if (name != null)
            {
                // The table entry goes first, then the list is scanned for the first key equal
                // under Comparer; a missing name changes nothing but still bumps the version.
                entriesTable.Remove(name);
                int index = 0;
                for (index = 0; index <= entries.Count - 1; index++)
                {
                    if (Comparer.Compare(name, BaseGetKey(index)) == 0)
                    {
                        entries.RemoveAt(index);
                        break;
                    }
                }
            }
            else
            {
                // Clears the null slot, then drops null-named entries from the list.
                nullKeyEntry = null;
                for (int i = 0; i <= entries.Count - 1; i++)
                {
                    if (BaseGetKey(i) == null)
                        entries.RemoveAt(i);
                }
            }
            collectionVersion++;
        }

        protected void BaseRemoveAt(int index)
        {
            if (_IsReadOnly)
                throw new NotSupportedException();

            // The key is read before removal so that the matching table entry or null slot can be
            // cleared.
            string key = BaseGetKey(index);
            if (key != null)
                entriesTable.Remove(key);
            else
                nullKeyEntry = null;
            entries.RemoveAt(index);
            collectionVersion++;
        }

        /// <summary>
        /// Replaces the value in place, keeping the key and position; an index out of range makes
        /// ArrayList throw.
        /// </summary>
        protected void BaseSet(int index, object value)
        {
            DataObjectEntry entry = (DataObjectEntry)entries[index];
            entry.value = value;
            collectionVersion++;
        }

        protected void BaseSet(string name, object value)
        {
            if (_IsReadOnly)
                throw new NotSupportedException();

            // An existing entry, including the null-named one, is updated in place; a new name
            // goes through BaseAdd and lands at the end.
            DataObjectEntry entry = FindEntry(name);
            if (entry != null)
            {
                entry.value = value;
                this.Version += 1;
                return;
            }
            else
                BaseAdd(name, value);
        }

        public void Clear()
        {
            BaseClear();
        }

        /// <summary>
        /// Looks only in the hashtable, so a null-named entry is never reported, and
        /// Hashtable.Contains throws ArgumentNullException for a null name.
        /// </summary>
        public bool Contains(string name)
        {
            return entriesTable.Contains(name);
        }

        public void CopyTo(Array array, int index)
        {
            if (array == null)
                throw new ArgumentNullException("array");

            // Copies values, not keys, in insertion order starting at index; the array needs room
            // for Count items from that position.
            IEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                array.SetValue(enumerator.Current, index);
                index++;
            }
        }

        public void CopyTo(string[] array, int index)
        {
            if (array == null)
                throw new ArgumentNullException("array");

            // Also copies values, so each value must be a string or SetValue throws
            // InvalidCastException.
            IEnumerator enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                array.SetValue(enumerator.Current, index);
                index++;
            }
        }

        /// <summary>
        /// Drops both stores, so afterwards any member that touches entries or entriesTable,
        /// including a second Dispose, throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            _IsReadOnly = false;
            entries.Clear();
            entries = null;
            _hashCodeProvider = null;
            _comparer = null;
            entriesTable.Clear();
            entriesTable = null;
            nullKeyEntry = null;
            _keys = null;
            serializationInfo = null;
        }

        private DataObjectEntry FindEntry(string key)
        {
            // Hashtable returns null for a missing key, so null here means not found.
            return key != null ? (DataObjectEntry)entriesTable [key] : nullKeyEntry;
        }

        public IEnumerator GetEnumerator()
        {
            return new DataCollectionValuesEnumerator(this);
        }

        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            info.AddValue("ReadOnly", _IsReadOnly);
            // The comparer pair is saved so that names match the same way after deserialization.
            info.AddValue("HashProvider", HashCodeProvider, typeof(IHashCodeProvider));
            info.AddValue("Comparer", Comparer, typeof(IComparer));

            int count = entries.Count;
            info.AddValue("Count", count);
            // The arrays have one slot more than Count; the last stays null, and OnDeserialization
            // reads only Count items.
            string[] keys = new string[count + 1];
            object[] values = new object[count + 1];
            for (int i = 0; i <= count - 1; i++) {
                DataObjectEntry entry = (DataObjectEntry)entries[i];
                keys[i] = entry.Key;
                values[i] = entry.value;
            }
            info.AddValue("Keys", keys, typeof(string[]));
            info.AddValue("Values", values, typeof(object[]));
        }

        public void OnDeserialization(object sender)
        {
            // HashCodeProvider is unset after the deserialization constructor, so only then does
            // this branch rebuild the stores; a collection that already has a provider is left as
            // it is.
            if (HashCodeProvider == null)
            {
                if (serializationInfo == null)
                {
                    throw new SerializationException();
                }
                SerializationInfo serializationinfo = serializationInfo;
                serializationInfo = null;
                bool flag = serializationinfo.GetBoolean("ReadOnly");
                _hashCodeProvider = (IHashCodeProvider)serializationinfo.GetValue("HashProvider", typeof(IHashCodeProvider));
                _comparer = (IComparer)serializationinfo.GetValue("Comparer", typeof(IComparer));
                int count = serializationinfo.GetInt32("Count");
                string[] keys = (string[])serializationinfo.GetValue("Keys", typeof(string[]));
                object[] values = (object[])serializationinfo.GetValue("Values", typeof(object[]));
                if ((((HashCodeProvider == null) | (Comparer == null)) | (keys == null)) | (values == null))
                {
                    throw new SerializationException();
                }
                // Rebuilds with the stored Count as capacity and re-adds the items in saved order,
                // which restores insertion order.
                Reset(count);
                for (int i = 0; i <= count - 1; i++)
                {
                    BaseAdd(keys[i], values[i]);
                }
                // Read-only is restored only after re-adding, since BaseAdd throws
                // NotSupportedException on a read-only collection.
                _IsReadOnly = flag;
                collectionVersion++;
            }
        }

        public void Remove(string name)
        {
            // Null is refused here, so the null-named entry can be removed only through RemoveAt.
            if (name == null)
                throw new ArgumentNullException("name");

            BaseRemove(name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        /// <summary>
        /// This overload bumps the counter through the Version property, while Reset(int) bumps the
        /// field directly; either way, open enumerators are invalidated.
        /// </summary>
        private void Reset()
        {
            entries = new ArrayList();
            entriesTable = new Hashtable(HashCodeProvider, Comparer);
            nullKeyEntry = null;
            this.Version++;
        }

        private void Reset(int capacity)
        {
            entries = new ArrayList(capacity);
            entriesTable = new Hashtable(capacity, HashCodeProvider, Comparer);
            nullKeyEntry = null;
            collectionVersion++;
        }

        // properties
        public IComparer Comparer
        {
            get
            {
                return _comparer;
            }
        }
        public int Count
        {
            get
            {
                return entries.Count;
            }
        }
        public IHashCodeProvider HashCodeProvider
        {
            get
            {
                return _hashCodeProvider;
            }
        }
        public bool IsReadOnly {
            get {
                return _IsReadOnly;
            }
            set {
                _IsReadOnly = value;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Created on first access and then reused; Dispose drops it.
        /// </summary>
        public KeysCollection Keys
        {
            get
            {
                if (_keys == null)
                    _keys = new KeysCollection(this);

                return _keys;
            }
        }
        public object SyncRoot
        {
            get
            {
                return this;
            }
        }
        /// <summary>
        /// The public setter lets outside code move the counter, and enumerators compare it for
        /// exact equality.
        /// </summary>
        public int Version {
            get {
                return collectionVersion;
            }
            set {
                this.collectionVersion = value;
            }
        }

        /// <summary>
        /// Mutable key and value pair; the same object sits in both the list and the table, so a
        /// value set through either is seen by both.
        /// </summary>
        private class DataObjectEntry
        {
            public string Key;
            public object value;
            public DataObjectEntry(string name, object value)
            {
                Key = name;
                this.value = value;
            }
        }

    }
}
