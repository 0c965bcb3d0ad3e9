/*
 * Holds ControlPropertyData items keyed by their Name, using DataCollection for ordered storage
 * and, by default, case-insensitive name lookup. Each Add checks the item and its name before
 * storing it, and the two indexers read or replace by name or by position.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Assessment.Report
{
    [Serializable()]
    public class ControlPropertyDataCollection : DataCollection
    {

        public ControlPropertyDataCollection()
        {
        }
        protected ControlPropertyDataCollection(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
        public void Add(ControlPropertyData newProperty) {
            if (newProperty == null)
                throw new ArgumentNullException("newProperty");

            if (newProperty.Name == null)
                throw new InvalidOperationException();

            // BaseAdd ignores a name already present, case aside, so the first property with a
            // given name is kept and later ones are silently dropped.
            BaseAdd(newProperty.Name, newProperty);
        }

        public void Add(object parameter) {
            this.Add((ControlPropertyData)System.Convert.ChangeType(parameter, typeof(ControlPropertyData), CultureInfo.CurrentCulture));
        }

        public ControlPropertyData this[string name] {
            get {
                if (name == null)
                    throw new ArgumentNullException("name");

                return (ControlPropertyData)BaseGet(name);
            }
            set {
                if (name == null)
                    throw new ArgumentNullException("name");

                // Setting a name that is not yet present appends a new entry instead of failing.
                BaseSet(name, value);
            }
        }
        public ControlPropertyData this[int index] {
            get {
                return (ControlPropertyData)BaseGet(index);
            }
            set {
                BaseSet(index, value);
            }
        }
    }
}
