using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Assessment.Report
{
    /// <summary>
    /// A collection of VariableData objects.
    /// </summary>
    
    [Serializable()]
    public class VariableDataCollection : DataCollection
    {
        /// <summary>
        /// Initializes a new instance of the VariableDataCollection class.
        /// </summary>

        public VariableDataCollection()
        {
            // Nothing to be done.
        }

        /// <summary>
        /// Initializes a new instance of the VariableDataCollection class.
        /// </summary>
        /// 
        /// <param name="info">Serialization object.</param>
        /// <param name="context">Serialization context.</param>

        protected VariableDataCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Nothing to be done.
        }

        /// <summary>
        /// Adds a variable to the collection.
        /// </summary>
        /// 
        /// <param name="varData">The variable to add to the collection.</param>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// varData is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// 
        /// <exception cref="System.InvalidOperationException">
        /// The variable name has was not set.
        /// </exception>

        public void Add(VariableData varData)
        {
            // Checks if varData is null.

            if (varData == null)
            {
                // A null item is rejected before its Name is read, so the caller gets an
                // ArgumentNullException instead of a NullReferenceException.
                throw new ArgumentNullException("varData");
            }

            // Checks if the variable data has a valid name.

            if (varData.Name == null)
            {
                // The name is the key in the underlying collection, so a variable without a name
                // cannot be stored.
                throw new InvalidOperationException();
            }

            // Adds varData to the list.

            this.BaseAdd(varData.Name, varData);
        }

        /// <summary>
        /// Adds a variable to the collection.
        /// </summary>
        /// 
        /// <param name="parameter">The variable to add to the collection.</param>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// parameter is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// 
        /// <exception cref="System.ArgumentException">
        /// parameter is not of type VariableData.
        /// </exception>
        /// 
        /// <exception cref="System.InvalidOperationException">
        /// The VariableData object has was not set to a valid name.
        /// </exception>

        public new void Add(object parameter)
        {
            // Convert.ChangeType only succeeds when parameter is already a VariableData or
            // converts to one; otherwise it throws before anything is added.
            this.Add((VariableData) Convert.ChangeType(parameter, typeof(VariableData), CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Gets or sets the variable at position name.
        /// </summary>
        /// 
        /// <param name="name">Variable name.</param>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// name is a null reference (Nothing in Visual Basic).
        /// </exception>

        public VariableData this[string name]
        {
            get
            {
                // Checks if name is null.

                if (name == null)
                {
                    // Name lookups need a non-null key.
                    throw new ArgumentNullException("name");
                }

                // Returns the variable.

                return (VariableData) this.BaseGet(name);
            }
            set
            {
                // Checks if name is null.

                if (name == null)
                {
                    // Replacing an entry by name needs a non-null key, just as reading one does.
                    throw new ArgumentNullException("name");
                }

                // Sets the variable to value.

                this.BaseSet(name, value);
            }
        }

        /// <summary>
        /// Gets or sets the variable at position index.
        /// </summary>
        /// 
        /// <param name="index">Variable index.</param>
        /// 
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index is less than 0 -or- is equal to or greater than Collection.Count.
        /// </exception>

        public new VariableData this[int index]
        {
            get
            {
                // Returns the variable.

                return (VariableData) this.BaseGet(index);
            }
            set
            {
                // Sets the variable to value.

                this.BaseSet(index, value);
            }
        }
    }
}
