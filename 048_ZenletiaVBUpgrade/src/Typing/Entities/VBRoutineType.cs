/*
 * Represents a routine signature as an ordered array of parameter types plus a return type, with a
 * readable form, a structural unification and a structural equality.
 */
using System;
using Zenletia.VBUpgrade.Entities;
 
namespace Zenletia.VBUpgrade.Typing.Entities
{
	public class VBRoutineType : VBTypeExp
	{
		private VBVariableType[] paramTypes;
		private VBVariableType returnType;
		
		public VBRoutineType (VBVariableType[] paramTypes, VBVariableType returnType)
		{
			this.paramTypes = paramTypes;
			this.returnType = returnType;
		}
		
		public VBVariableType[] ParamTypes 
		{
			get {return paramTypes;}
		}
		
		public VBVariableType ReturnType 
		{
			get {return returnType;}
		}

		public override string ToString()
		{
			// Each parameter is prefixed with ", " and the first two characters are then dropped,
			// so Integer and String give "( Integer, String ) -> Long", while no parameters give
			// "(  ) -> Long".
			string aux = "";
			foreach (VBVariableType type in paramTypes)
				aux += ", " + type;
			if (aux!="")
				aux = aux.Substring(2);
			aux = "( " + aux + " ) -> " + returnType;
			return aux;
		}
 
		public override VBTypeExp Unify(VBTypeExp aType)
		{
			// Unifies only with a routine of the same arity, position by position and return type
			// included; any other argument leaves this routine unchanged.
			if (aType is VBRoutineType && ParamTypes.Length == ((VBRoutineType) aType).ParamTypes.Length)
			{
				VBVariableType rt = (VBVariableType)ReturnType.Unify(((VBRoutineType) aType).ReturnType);
				VBVariableType[] pt = new VBVariableType[ParamTypes.Length];
				for (int i=0; i<ParamTypes.Length; i++)
					pt[i] = (VBVariableType)ParamTypes[i].Unify(((VBRoutineType) aType).ParamTypes[i]);
				return new VBRoutineType(pt,rt);
			}
			return this;
		}
		
		public override bool Equals(object obj)
      	{
			if (obj is VBRoutineType && ParamTypes.Length == ((VBRoutineType) obj).ParamTypes.Length)				
			{
				bool result = ReturnType != null && ReturnType.Equals(((VBRoutineType) obj).ReturnType);
				for (int i=0; i<ParamTypes.Length; i++)
					result = result && ParamTypes[i].Equals(((VBRoutineType) obj).ParamTypes[i]);
				return result;
			}
			return false;
      	}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
