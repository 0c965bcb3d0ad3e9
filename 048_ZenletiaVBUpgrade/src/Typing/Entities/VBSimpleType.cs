/*
 * Represents a named type whose unification treats "Variant" and "Object" as wildcards and whose
 * equality compares names.
 */
using System;
using Zenletia.VBUpgrade.Entities;

namespace Zenletia.VBUpgrade.Typing.Entities
{
	/// <summary>
	/// Base simple types
	/// </summary>
	public class VBSimpleType : VBVariableType	
	{
		private string typeName;

		public VBSimpleType(string typeName)
		{
			this.typeName = typeName;
		}

		public string TypeName
		{
			get {return typeName;}
		}
		
		public bool IsVariant
		{
			get {return TypeName!= null && (TypeName.Equals("Variant") || TypeName.Equals("Object"));}
		}

		public override string ToString()
		{
			return TypeName;
		}

		public override VBTypeExp Unify(VBTypeExp aType) 
		{
			// A matching name or a wildcard on this side returns the argument, so Variant with
			// Integer gives Integer; otherwise, as for Integer with Variant or with String, this
			// type is kept.
			if (aType != null && TypeName != null)
				if ((aType is VBSimpleType && TypeName.Equals(((VBSimpleType) aType).TypeName)) || IsVariant) 
					return aType; 
			return this;
		}
		
		public override bool Equals(object obj)
      	{
      		return obj is VBSimpleType && TypeName != null && TypeName.Equals(((VBSimpleType) obj).TypeName) ;
      	}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
