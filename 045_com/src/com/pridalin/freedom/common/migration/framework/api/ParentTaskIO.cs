/*
 * Lets a child task read the input and output URLs its enclosing task holds under an XML name.
 */
using System;

namespace com.pridalin.freedom.common.migration.framework.api
{
	public interface ParentTaskIO
	{

		Uri[] getInputURL(String xmlName);

		Uri[] getOutputURL(String xmlName);
	}
}
