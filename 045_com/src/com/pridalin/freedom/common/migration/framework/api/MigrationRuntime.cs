/*
 * Manager that runs XML-described work. exec runs an element, optionally with phase information
 * and the enclosing task's IO, and execChildren runs an element's children the same way.
 */
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.api
{
	public interface MigrationRuntime : Manager
	{
		RunInfo createRunInfo(XMLElement element);
	
		void exec(XMLElement element);
		
		void exec(XMLElement element, PhaseInfo phaseInfo);

		void exec(XMLElement element, PhaseInfo phaseInfo, ParentTaskIO parentTaskIO);
	
		void execChildren(XMLElement element, PhaseInfo phaseInfo, ParentTaskIO parentTaskIO);
		
		void stop();
	}
}
