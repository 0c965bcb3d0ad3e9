/*
 * Map structure that keeps its constant and variable fields in two lists. Each list is created on
 * its first add and keeps insertion order.
 */
using System;
using System.Collections;
using com.pridalin.freedom.common.structures;
using com.pridalin.freedom.common.structures.apis;

namespace com.pridalin.freedom.common.structures.map
{
	
	
	public class Map:Structure
	{
		virtual public System.Collections.ICollection ConstantFields
		{
			get
			{
				// Returns null, not an empty collection, until addConstantField has been called
				// once. Callers must check for null before iterating.
				if (constantFields != null)
				{
					return constantFields;
				}
				return null;
			}
			
		}
		virtual public System.Collections.ICollection VariableFields
		{
			get
			{
				// Same null-until-first-add rule as ConstantFields.
				if (variableFields != null)
				{
					return variableFields;
				}
				return null;
			}
			
		}
		private System.Collections.ArrayList constantFields;
		private System.Collections.ArrayList variableFields;
		public const System.String TYPE_NAME = "MAP";
		
		public Map():base()
		{}
		
		public virtual void  addConstantField(CField newField)
		{
			if (constantFields == null)
				constantFields = new System.Collections.ArrayList();
			
			// There is no duplicate or null check, so the same field can be added more than once.
			constantFields.Add(newField);
		}
		
		public virtual void  addVariableField(VField newField)
		{
			if (variableFields == null)
				variableFields = new System.Collections.ArrayList();
			
			variableFields.Add(newField);
		}
	}
}
