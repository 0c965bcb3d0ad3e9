/*
 * Base class for map fields: a Structure with an optional descriptor. Fields are ordered by their
 * integer ROW attribute, then by their integer COLUMN attribute.
 */
using System;
using com.pridalin.freedom.common.structures;
using com.pridalin.freedom.common.structures.apis;

namespace com.pridalin.freedom.common.structures.map
{
	public abstract class Field:Structure, System.IComparable, AttributeNames
	{
		public virtual FieldDescriptor Descriptor
		{
			get
			{
				return descriptor;
			}
			
			set
			{
				this.descriptor = value;
			}
			
		}
		private FieldDescriptor descriptor;
		
		public Field():base()
		{}
		
		/// <seealso cref="compareTo(Field)">
		/// </seealso>
		public virtual int  CompareTo(System.Object obj)
		{
			// Because of the cast, comparing with an object that is not a Field throws
			// InvalidCastException.
			return compareTo((Field) obj);
		}
		
		/// <summary> Compara dos campos ASP.
		/// 
		/// Compara dos campos por filas y por columnas.
		/// 
		/// </summary>
		public virtual int  compareTo(Field field)
		{
			// Both fields need a ROW value whose text parses as an int. A missing value throws
			// NullReferenceException, and non-numeric text throws FormatException.
			int row1 = System.Int32.Parse(getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.ROW).ToString());
			int row2 = System.Int32.Parse(field.getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.ROW).ToString());
			
			if (row1 != row2)
			{
				// The result is the difference: row 3 against row 5 gives -2. Only its sign
				// matters for sorting.
				return row1 - row2;
			}
			
			int column1 = System.Int32.Parse(getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.COLUMN).ToString());
			int column2 = System.Int32.Parse(field.getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.COLUMN).ToString());
			
			return column1 - column2;
		}
	}
}
