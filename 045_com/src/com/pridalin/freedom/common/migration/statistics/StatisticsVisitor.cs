/*
 * Double dispatch over statistics, with one visit overload for groups and one for elements.
 */
using System;

namespace com.pridalin.freedom.common.migration.statistics
{
	public interface StatisticsVisitor
	{
		Object visit(StatGroup group, Object data);
		Object visit(StatElement element, Object data);
	}
}
