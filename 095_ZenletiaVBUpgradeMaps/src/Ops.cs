using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The operators the compiled rules of this package call on plain values: identity comparison,
	/// its negation, logical or, and conversion of a test result to a C# bool.
	/// </summary>
	[Serializable()]
	public class Ops
	{
		/// <summary>
		/// True when both sides are the same object (the list end Compound.nil is a single object).
		/// </summary>
		public static bool eqt(object a, object b)
		{
			return ReferenceEquals(a, b);
		}

		public static bool neqt(object a, object b)
		{
			return !eqt(a, b);
		}

		public static bool lOr(bool a, bool b)
		{
			return a || b;
		}

		public static bool toBoolean(bool value)
		{
			return value;
		}

		/// <summary>
		/// A boxed bool gives its value; any other object counts as true and null as false.
		/// </summary>
		public static bool toBoolean(object value)
		{
			if (value is bool) return (bool)value;
			return value != null;
		}
	}
}
