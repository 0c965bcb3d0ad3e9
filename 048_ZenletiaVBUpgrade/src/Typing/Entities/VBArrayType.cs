/*
 * Represents an array type by its element type, compared and unified through that element and
 * shown as "Array( Integer )".
 */
using System;
using Zenletia.VBUpgrade.Entities;
 
namespace Zenletia.VBUpgrade.Typing.Entities
{
	public class VBArrayType : VBVariableType
	{
		private VBVariableType innerType;
		public VBVariableType InnerType 
		{
			get{return innerType;}
		}
		
		public VBArrayType(VBVariableType innerType)
		{
			this.innerType = innerType;
		}

		public override string ToString()
		{
			return "Array( " + innerType + " )";
		}

		public override VBTypeExp Unify(VBTypeExp aType)
		{
			// Element types unify pairwise, so Array(Variant) with Array(Integer) gives
			// Array(Integer); an argument whose own element is an array makes the result Variant.
			if (aType is VBArrayType) 
				if (((VBArrayType) aType).InnerType is VBArrayType)
					return new VBSimpleType("Variant"); 
				else
					return new VBArrayType((VBVariableType)InnerType.Unify(((VBArrayType) aType).InnerType));
			else if (aType is VBSimpleType && ((VBSimpleType) aType).IsVariant && InnerType is VBSimpleType && ((VBSimpleType) InnerType).IsVariant)
				return aType;
			return this;
		}
		
		public override bool Equals(object obj)
      	{
      		// An array whose element type is null never equals anything.
      		return obj is VBArrayType && InnerType != null && InnerType.Equals(((VBArrayType) obj).InnerType);
      	}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
