/*
 * Runs the children of its configuration as one phase, giving them a new PhaseInfo named after the
 * task's required name attribute and no parent IO.
 */
namespace com.pridalin.freedom.common.migration.framework.system
{
	
	using XMLStandardNames = com.pridalin.xml.XMLStandardNames;
    using XMLElement = com.pridalin.xml.XMLElement;
    using AbstractTask = com.pridalin.freedom.common.migration.apitask.AbstractTask;
    using MigrationSystem = com.pridalin.freedom.common.migration.framework.api.MigrationSystem;
    using TaskResources = com.pridalin.freedom.common.migration.framework.api.TaskResources;
    using PhaseInfo = com.pridalin.freedom.common.migration.framework.api.PhaseInfo;

    public class PhaseTask:AbstractTask
	{
		override public void  doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			XMLElement taskCfg = tResources.TaskConfiguration;
			System.String name = taskCfg.getAttributeRequired(XMLStandardNames.XML_NAME);
			
			// Any PhaseInfo from the enclosing resources is replaced, not extended.
			PhaseInfo phaseInfo = new PhaseInfo(name);

			mSystem.MigrationRuntime.execChildren(taskCfg, phaseInfo,null);
		}
	}
}
