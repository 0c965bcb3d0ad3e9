/*
 * Stores ControlData items keyed by their Name, on top of DataCollection, which keeps insertion
 * order and, with this parameterless constructor, matches names case-insensitively. Add checks the
 * item before passing it to BaseAdd, and the two indexers read or replace entries by name or by
 * position.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Assessment.Report
{
    [Serializable()]
    public class ControlDataCollection : DataCollection
    {

        public ControlDataCollection()
        {
        }
        protected ControlDataCollection(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
        public void Add(ControlData control) {
            if (control == null)
                throw new ArgumentNullException("control");

            // A nameless control is refused here rather than being filed under the collection's
            // single null-name slot.
            if (control.Name == null)
                throw new InvalidOperationException();

            this.BaseAdd(control.Name, control);
        }

        public void Add(object parameter) {
            // Convert.ChangeType returns the argument itself when it already is a ControlData;
            // other objects throw InvalidCastException unless they convert through IConvertible.
            this.Add((ControlData)System.Convert.ChangeType(parameter, typeof(ControlData), CultureInfo.CurrentCulture));
        }

        public ControlData this[string name] {
            get {
                if (name == null)
                    throw new ArgumentNullException("name");

                return (ControlData)BaseGet(name);
            }
            set {
                if (name == null)
                    throw new ArgumentNullException("name");

                BaseSet(name, value);
            }
        }
        public ControlData this[int index] {
            get {
                return (ControlData)BaseGet(index);
            }
            set {
                BaseSet(index, value);
            }
        }
    }
}
