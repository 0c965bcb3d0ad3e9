/*
 * Gathers per-module code statistics while a parser runs. Counts go to whichever ModuleStatistics
 * is current, and modules are created on demand by name. element2module remembers which module
 * declared each element so later uses can be credited to it. The main module exists from
 * construction with a null name and stays current until CurrentModule is set. It joins the modules
 * table and listens for MigrationWarningEvent only after setMainModuleName. fireStatisticsEvent
 * sends the whole manager inside a StatisticsEvent.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	using System.Collections;
    using System.Text;

    public class StatisticsManager : IStatisticsManager
	{
		/// <summary>Statistic objects by module </summary>
        private System.Collections.Hashtable modules = new System.Collections.Hashtable();
        private com.pridalin.freedom.util.reports.ModuleStatistics currentModule;
		private System.String mainModuleName;
		
		/* Element (function or variable) to module correspondence */
		private System.Collections.Hashtable element2module = new System.Collections.Hashtable();
		
		/// <summary>
		/// Null until setMainModuleName has run, because only then is the main module stored in
		/// modules under its name.
		/// </summary>
		public virtual ModuleStatistics MainModule
		{
			get
			{
				return getMainModuleName() == null ? null : (com.pridalin.freedom.util.reports.ModuleStatistics) modules[getMainModuleName()];
			}
			
		}
		/// <summary>
		/// Returns every module except the main one, by removing the main name from a shallow clone
		/// of the table; the array has no defined order.
		/// </summary>
		public virtual ModuleStatistics[] Modules
		{
			get
			{
				System.Collections.Hashtable temp_modules = (System.Collections.Hashtable) modules.Clone();
				if (getMainModuleName() != null)
					SupportClass.HashtableRemove(temp_modules, getMainModuleName());
                com.pridalin.freedom.util.reports.ModuleStatistics[] statArray = new com.pridalin.freedom.util.reports.ModuleStatistics[temp_modules.Count];
                Utils.copyInto(temp_modules.Values.GetEnumerator(), statArray);
                
				return statArray;
			}
		}
		/// <summary>
		/// Looks the module up by name and creates and stores it on first use, so each name maps to
		/// a single ModuleStatistics.
		/// </summary>
		public virtual System.String CurrentModule
		{
            set
            {
                currentModule = (com.pridalin.freedom.util.reports.ModuleStatistics)modules[value];
                if (currentModule == null)
                {
                    currentModule = new ModuleStatistics(value);
                    SupportClass.PutElement(modules, value, currentModule);
                }
            }
			
		}
		public virtual bool InsideFunction
		{
			set
			{
				currentModule.InsideFunction = value;
			}
			
		}
		private ModuleStatistics mainModule;
		private ReportManager reportManager;

        private void InitBlock()
        {            
            element2module = new System.Collections.Hashtable();
        }
		public StatisticsManager(ReportManager repMan, long codelines):base()
		{
            InitBlock();
			this.reportManager = repMan;
			mainModule = new ModuleStatistics((System.String) null, true);
			currentModule = mainModule;
			mainModule.CodeLines = codelines;
		}
		
		/// <summary>
		/// Only undoes the listener registration made by setMainModuleName; the modules and element
		/// maps keep their contents.
		/// </summary>
		public virtual void  clearAll()
		{
			ReportManager.removeListener(mainModule, typeof(MigrationWarningEvent));
		}
		
		/// <summary> Set the main module name. </summary>
		/// <param name="name">the main module name.
		/// </param>
		public virtual void  setMainModuleName(System.String name)
		{
			// Calling this again re-keys the same main module under the new name while the old key
			// stays in modules, and adds the listener a second time.
			mainModuleName = name;
			mainModule.Name = mainModuleName;
			SupportClass.PutElement(modules, mainModuleName, mainModule);
			ReportManager.addListener(mainModule, typeof(MigrationWarningEvent));
		}
		
		/// <summary> Gets the main modulename. </summary>
		/// <returns> the main module name.
		/// </returns>
		public virtual System.String getMainModuleName()
		{
			return mainModuleName;
		}
		
		/// <summary> Set the description of the current element as analized by the parser. </summary>
		/// <param name="desc">the current element description.
		/// </param>
		public virtual void  setCurrentElementDescription(System.String desc, bool isDefined)
		{
			// Maps the description to the current module, so incUseCount can later credit uses of
			// this element to the module that declared it.
			currentModule.setCurrentElementDescription(desc, isDefined);
			SupportClass.PutElement(element2module, desc, currentModule);
		}
		
		public virtual void  incUseCount(System.String name)
		{
			// A known element gets a use count in its declaring module, plus a call from the
			// current module tagged with that module's name. An unknown element records a call
			// with a null module name.
			ModuleStatistics module_under_use = (ModuleStatistics) element2module[name];
			
			if (module_under_use != null)
			{
				module_under_use.incUseCount(name);
				currentModule.incCallCount(name, module_under_use.Name);
			}
			else
				currentModule.incCallCount(name, null);
		}
		
		/// <summary> Increment the lines number of comments. </summary>
		public virtual void  addCommentsCount(long lines)
		{
			currentModule.addCommentsCount(lines);
		}
		
		/// <summary> Increment the variables count. </summary>
		public virtual void  incVariablesCount()
		{
			currentModule.incVariablesCount();
		}
		
		/// <summary> Increment the structs count. </summary>
		public virtual void  incStructsCount()
		{
			currentModule.incStructsCount();
		}
		
		public virtual void  addUnsupported(long lines)
		{
			currentModule.addUnsupported(lines);
		}
		
		public virtual void  addEmptyLines(long lines)
		{
			currentModule.addEmptyLines(lines);
		}
		
		public virtual void  fireStatisticsEvent(System.String source, System.String file)
		{
			// Delivered on the caller's thread through ReportManager.sendEvent with no data, so
			// listeners read everything from the manager itself.
			ReportManager.sendEvent(new StatisticsEvent(source, "STAT-GLOBALSTATISTICS", null, file, this));
		}
		
		public override System.String ToString()
		{
			// Renders only the main module, or an empty string when MainModule is null, since
			// StringBuilder.Append of a null object appends nothing.
			System.Text.StringBuilder result = new StringBuilder();
			return result.Append(MainModule).ToString();
		}
	}
}
