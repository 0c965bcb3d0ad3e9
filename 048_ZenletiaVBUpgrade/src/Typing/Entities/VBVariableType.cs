using Zenletia.VBUpgrade.Entities;

namespace Zenletia.VBUpgrade.Typing.Entities
{
	/// <summary>
	/// Types a variable can hold, as opposed to routine types. The parser accepts only these as
	/// array elements, parameters and returns.
	/// </summary>
	public abstract class VBVariableType : VBTypeExp
	{

		protected VBVariableType()
		{
		}

		//If indicates that the VBVariableType is an enumerator type.
		private bool isEnum;
		public bool IsEnum
		{
			get{return isEnum;}
			set{isEnum = value;}
		}

		//If indicates that the VBVariableType is an UDT type.
		private bool isUDT;
		public bool IsUDT
		{
			get{return isUDT;}
			set{isUDT = value;}
		}
	}
}
