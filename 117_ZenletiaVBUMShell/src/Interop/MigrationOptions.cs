/*
 * Holds upgrade-engine properties as a name-to-value Hashtable that the engine reads and writes
 * through the IVBUpgradePropertyBag interface. The same table can be dumped as text lines or as
 * string pairs. Deriving from MarshalByRefObject lets the object be used by reference across an
 * application-domain boundary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VBUpgradeEngineLib;
using System.IO;

namespace Zenletia.VBUMShell.Interop
{
    class MigrationOptions : MarshalByRefObject, VBUpgradeEngineLib.IVBUpgradePropertyBag
    {
        Hashtable options = null;

        public string FormatValue(Object o)
        {
            if (o == null)
                return "NULL";
            else
                return o.ToString();
        }
        public void DumpInfo(TextWriter writer)
        {
            writer.WriteLine("Migration Options:");
            // Lines come out in the Hashtable's internal order, not in the order the properties
            // were written.
            foreach (string key in this.options.Keys)
            {
                writer.WriteLine(key + " = " + this.FormatValue(this.options[key]));
            }
        }
        public MigrationOptions()
        {
            this.options = new Hashtable();
        }
        public List<KeyValuePair<string, string>> ToList()
        {
            var s = new List<KeyValuePair<string, string>>();
            foreach (string key in this.options.Keys)
            {
                // Null values become the text "NULL", the same text FormatValue uses in DumpInfo.
                s.Add(new KeyValuePair<string, string>(key.ToString(), (this.options[key] ?? "NULL").ToString()));
            }
            return s;
        }
        #region IVBUpgradePropertyBag Members

        public void Read(string propertyName, ref object value, IErrorLog log)
        {
            object result = null;
            try
            {
                // A missing name gives null from the Hashtable indexer. A null propertyName
                // throws, and the catch turns that into a null result too, so callers always get a
                // value or null.
                result = options[propertyName];
            }
            catch (Exception)
            {
                result = null;
            }
            value = result;
        }

        public void Write(string propertyName, ref object value)
        {
            // An existing name is removed and re-added, so writing the same name twice keeps only
            // the latest value.
            if (this.options.ContainsKey(propertyName))
            {
                this.options.Remove(propertyName);
                this.options.Add(propertyName, value);
            }
            else
            {
                this.options.Add(propertyName, value);
            }
        }

        #endregion
    }
}
