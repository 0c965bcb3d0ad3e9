/*
 * Tree visitor that receives TaskResources through a setter and has a close step.
 */
using com.pridalin.freedom.common.migration.framework.api;

namespace com.pridalin.freedom.common.migration.parsers.visitor
{
	public interface Visitor
	{
		TaskResources Resources
		{
			set;

		}

		void close();
	}
}
