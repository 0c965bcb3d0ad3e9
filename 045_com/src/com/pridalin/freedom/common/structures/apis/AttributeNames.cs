using System;

namespace com.pridalin.freedom.common.structures.apis
{
	/// <summary>
	/// Marker for the attribute keys; the values are in AttributeNames_Fields.
	/// </summary>
	public interface AttributeNames
	{
	}
}
