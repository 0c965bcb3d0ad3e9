/*
 * Runs the phases listed in its configuration one after another through the migration runtime:
 * either all XML_PHASE children in document order or, when an XML_SCHEDULE attribute is set, the
 * enabled entries of the named schedule. mustStop is checked before each phase, so a stop takes
 * effect between phases, not inside one.
 */
using System;
using com.pridalin.xml;
namespace com.pridalin.freedom.common.migration.framework.system
{
	
	using XMLStandardNames = XMLStandardNames;
    using XMLElement = com.pridalin.xml.XMLElement;
    using AbstractTask = com.pridalin.freedom.common.migration.apitask.AbstractTask;
    using MigrationSystem = com.pridalin.freedom.common.migration.framework.api.MigrationSystem;
    using TaskResources = com.pridalin.freedom.common.migration.framework.api.TaskResources;
    using MigrationRuntime = com.pridalin.freedom.common.migration.framework.api.MigrationRuntime;
    using PhaseInfo = com.pridalin.freedom.common.migration.framework.api.PhaseInfo;

    public class ExecutionTask:AbstractTask
	{
		
		override public void  doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			XMLElement[] phases = getPhases(tResources.TaskConfiguration);
			for (int i = 0; i < phases.Length && !mustStop; i++)
			{
				// Null slots come from disabled schedule entries and are skipped.
				if (phases[i] != null)
				{
					
					if (tResources.RunInfo.DebugMedium)
					{
						System.Console.Out.WriteLine("[ExecutionTask.doTask] executing task " + phases[i].getAttribute(XMLStandardNames.XML_NAME));
					}
					
					// Each phase runs with this task's PhaseInfo and no parent IO.
					mSystem.MigrationRuntime.exec(phases[i], tResources.PhaseInfo,null);
				}
			}
		}
		
		private XMLElement[] getPhases(XMLElement config)
		{
			System.String schedule = config.getAttribute(XMLStandardNames.XML_SCHEDULE);
			if (schedule == null)
			{
				return config.getChildren(XMLStandardNames.XML_PHASE);
			}
            else
            {

                // Execute entries map by position to array slots, and each enabled one names a
                // child of config by its name attribute. Example: three entries where the second
                // is disabled give [phaseA, null, phaseC], so two phases run.
                XMLElement schedulesList = config.getChildByNameRequired(XMLStandardNames.XML_SCHEDULES);
                XMLElement scheduleCfg = schedulesList.getChildByAttrRequired(XMLStandardNames.XML_NAME, schedule);
                XMLElement[] executes = scheduleCfg.getChildren(XMLStandardNames.XML_EXECUTE);
                XMLElement[] phases = new XMLElement[executes.Length];
                for (int i = 0; i < phases.Length; i++)
                {
                    // XML_ENABLED defaults to true when absent.
                    if (executes[i].getAttribute(XMLStandardNames.XML_ENABLED, true))
                    {
                        System.String phaseName = executes[i].getAttributeRequired(XMLStandardNames.XML_PHASE);
                        phases[i] = config.getChildByAttrRequired(XMLStandardNames.XML_NAME, phaseName);
                    }
                    else
                    {
                        phases[i] = null;
                    }
                }
                return phases;
            }
		}
	}
}
