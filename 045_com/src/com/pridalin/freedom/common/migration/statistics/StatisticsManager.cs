/*
 * Collects named counters into a tree of groups and later hands them to XMLStatRender to be
 * written as XML. A cursor, currentGroup, starts at the root group. openModule and openGroup move
 * it down, closeCurrent moves it up one level, closeAll moves it back to the root, and each
 * increment counts in whichever group it points to. Ids and strings pass through ignore lists and
 * map tables before they are counted, so those must be set up before counting. close renders only
 * if init received a configuration.
 */
using System;
using System.Collections;
using System.IO;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.statistics
{
	public class StatisticsManager:com.pridalin.freedom.common.migration.framework.api.Manager
	{
		private void  InitBlock()
		{
			// Starts as an empty array so that isIgnoredElement and addToIgnore can read Length
			// without a null check.
			ignore = new int[0];
			ignoreStrings = new System.Collections.Hashtable();
			groups = new System.Collections.Hashtable();
			
			mappedElement = new System.Collections.Hashtable();
			mappedString = new System.Collections.Hashtable();
			moduleCalls = new System.Collections.Hashtable();
		}
		virtual public System.String Title
		{
			get
			{
				return title;
			}
			
		}
		virtual public StatGroup CurrentGroup
		{
			get
			{
				return currentGroup;
			}
			
		}
		virtual public StatGroup RootGroup
		{
			get
			{
				return rootGroup;
			}
			
		}
		/// <summary> Returns the TOTALS group</summary>
		virtual public StatGroup Totals
		{
			get
			{
				// The global totals are the root's child named STATS_GROUP_TOTALS, which is
				// separate from each group's own getTotals(). incrementTotals adds to both, and
				// openModule adds to this one only.
				return rootGroup.getGroup(STATS_GROUP_TOTALS);
			}
			
		}
		/// <summary> Setter for TaskResources</summary>
		virtual public com.pridalin.freedom.common.migration.framework.api.TaskResources Resources
		{
			set
			{
				this.tResources = value;
			}
			
		}
		public const System.String MANAGER_NAME = "statistics";
		public const System.String STATS_GROUP_TOTALS = "Totals";
		public const System.String STATS_TOTAL_LINES = "Total lines";
		public const System.String STATS_TOTAL_EFFECTIVE_LINES = "Total effective lines";
		public const System.String STATS_TOTAL_COMMENT_LINES = "Total comment lines";
		public const System.String STATS_TOTAL_PREPROCESSOR_STATEMENTS = "Total preprocessor statements";
		public const System.String STATS_TOTAL_UNSUPPORTED = "Total unsuppported statements";
		public const System.String STATS_TOTAL_WEIGHT = "Total weight";
		
		public const System.String STATS_FILE = "Files ";
		public const System.String STATS_DATABASE = "Database";
		public const System.String STATS_GUI = "GUI";
		
		private int[] ignore;
		private System.Collections.Hashtable ignoreStrings;
		private System.Collections.Hashtable groups;
		private StatGroup rootGroup;
		private StatGroup currentGroup;
		private System.Collections.Hashtable mappedElement;
		private System.Collections.IDictionary mappedString;
		private System.Collections.Hashtable moduleCalls;
		//Element with the weights of the stats groups and elements
		private com.pridalin.xml.XMLElement weightConfig;
		private com.pridalin.xml.XMLElement statsConfig;
		private com.pridalin.freedom.common.migration.framework.api.TaskResources tResources;
		
		
		private System.String title = "Statistics";

		public StatisticsManager():this("root")
		{
		}
		
		public StatisticsManager(System.String rootName)
		{
			InitBlock();
			// Both the cursor and the root start on this group, and closeCurrent falls back to it
			// when a group has no parent.
			currentGroup = new StatGroup(this, rootName, true);
			rootGroup = currentGroup;
		}
		
		/// <summary> Maps a value number to a printable string, so its possible to print
		/// <code>sqlTokenConstants.TOKEN_SELECT</code> to
		/// "SELECT", or a string containing the element id, whatever 
		/// be the outputstring, just the ids should be mapped.
		/// </summary>
		public virtual void  mapElement(int elementId, System.String element)
		{
			// The int id is boxed as the key, so lookups must also pass an int. Mapping the same
			// id twice keeps the last string.
			mappedElement[(System.Object) (elementId)] = element;
		}
		
		
		public virtual System.String getMappedElement(int elementId, System.String defaultValue)
		{
			// An unmapped id returns defaultValue. For example, after mapElement(5, "SELECT"),
			// getMappedElement(5, "x") gives "SELECT" but getMappedElement(6, "x") gives "x".
			System.String r = (System.String) mappedElement[(System.Object) (elementId)];
			if (r == null)
			{
				return defaultValue;
			}
			return r;
		}
		
		public virtual void  mapString(System.String text, System.String newString)
		{
			mappedString[(System.Object) text] = (System.Object) (newString);
		}
		
		public virtual System.String getMappedString(System.String text, System.String defaultValue)
		{
			// increment passes the text itself as the default, so an unmapped name is counted
			// under its own text.
			System.String r = (System.String) mappedString[(System.Object) text];
			if (r == null)
			{
				return defaultValue;
			}
			return r;
		}

		/// <summary> Clears the ignore list</summary>
		public virtual void  clearIgnoredElements()
		{
			lock (this)
			{
				ignore = new int[0];
			}
		}
		
		
		/// <summary> Adds a list of element ids to the ignore list</summary>
		/// <param name="elementId">array of elements to ignore
		/// </param>
		public virtual void  addToIgnore(int[] elementId)
		{
			lock (this)
			{
				
				// Builds a new array of the combined length, with the old ids first and then the
				// new ones. For example, ignore {3} plus {7,9} gives {3,7,9}. Duplicates are kept,
				// which only lengthens the scan.
				int[] newIgnore = new int[ignore.Length + elementId.Length];
				System.Array.Copy(ignore, 0, newIgnore, 0, ignore.Length);
				System.Array.Copy(elementId, 0, newIgnore, ignore.Length, elementId.Length);
				ignore = newIgnore;
			}
		}
		
		/// <summary> Adds an element to the ignore list</summary>
		/// <param name="elementId">element id to ignore
		/// </param>
		public virtual void  addToIgnore(int elementId)
		{
			lock (this)
			{
				
				int[] newIgnore = new int[ignore.Length + 1];
				System.Array.Copy(ignore, 0, newIgnore, 0, ignore.Length);
				newIgnore[ignore.Length] = elementId;
				ignore = newIgnore;
			}
		}
		
		/// <summary> Adds an element to the ignore list</summary>
		/// <param name="element">element to ignore
		/// </param>
		public virtual void  addToIgnore(System.String element)
		{
			lock (this)
			{
				// The string is both key and value, so the string lookup only needs a non-null
				// hit, and adding the same string again changes nothing. A null element makes the
				// Hashtable throw.
				ignoreStrings[element] = element;
			}
		}
		
		public virtual bool isIgnoredElement(int elementId)
		{
			// This is a linear scan over every ignored id, so its cost grows with the length of
			// the list.
			for (int i = 0; i < ignore.Length; i++)
			{
				if (elementId == ignore[i])
					return true;
			}
			return false;
		}
		
		public virtual bool isIgnoredElement(System.String element)
		{
			if (ignoreStrings[element] != null)
			{
				return true;
			}


			return false;
		}
		
		public virtual void  loadConfig(System.IO.FileInfo statsConfig)
		{
			XMLDocument conf = new XMLDocument();

            // loadXML reads the whole file before the stream is closed. Unlike init, this path
            // reads only the title and the weights, not the module-call ids.
            FileStream fis = new FileStream(statsConfig.FullName, FileMode.Open, FileAccess.Read);

			conf.loadXML(fis);
			
			fis.Close();
			
			if (conf.RootElement.getAttribute(XMLStandardNames.XML_TITLE) != null)
			{
				this.title = conf.RootElement.getAttribute(XMLStandardNames.XML_TITLE);
			}
			
			// weightConfig stays null when there is no weights child, and then getWeightConfig
			// returns 0 for everything.
			this.weightConfig = conf.RootElement.getChildByName(XMLStandardNames.XML_WEIGHTS);
		}
        public virtual void init(com.pridalin.xml.XMLElement statsConfig)
        {
            System.String str = "";
            if (statsConfig.getAttribute(XMLStandardNames.XML_TITLE) != null)
            {
                title = statsConfig.getAttribute(XMLStandardNames.XML_TITLE);
            }

            // Each child of module-calls adds its id attribute in upper case as both key and
            // value, so isModuleCalls matches only upper-case text. For example, an id of "Proc"
            // makes isModuleCalls("PROC") true and isModuleCalls("Proc") false.
            if (statsConfig.getChildByName("module-calls") != null)
            {
                for (int i = 0; i < statsConfig.getChildByName("module-calls").ChildrenCount; i++)
                {
                    if (statsConfig.getChildByName("module-calls").getChild(i) != null)
                    {
                        str = statsConfig.getChildByName("module-calls").getChild(i).getAttribute("id").ToUpper();
                        moduleCalls[str] = str;
                    }
                }
            }

            weightConfig = statsConfig.getChildByName(XMLStandardNames.XML_WEIGHTS);
        }

        public virtual bool isModuleCalls(System.String element)
        {
            if (moduleCalls[element] != null)
            {
                return true;
            }
            return false;
        }

        public virtual void incrementTotals(int idElement, System.String defaultValue)
        {
            if (!isIgnoredElement(idElement))
            {
                // The id is translated through mapElement and then counted twice: once in the
                // current group's own totals and once in the global Totals group.
                System.String mappedString = getMappedElement(idElement, defaultValue);
                currentGroup.getTotals().increment(mappedString, false);
                Totals.increment(mappedString, false);
            }
        }

        public virtual void incrementTotals(System.String element)
        {
            if (!isIgnoredElement(element))
            {
                // The current group's totals count under the mapped name, while global Totals
                // counts under the raw element text.
                currentGroup.getTotals().increment(getMappedString(element, element), false);
                Totals.increment(element, false); //adiciona ao grupo root e totals Global
            }
        }

        public virtual float getWeightConfig(StatGroup group)
        {
            //if there is no weight configuration, return no weights
            if (weightConfig == null)
            {
                // With no weights configuration, every group weighs 0.
                return 0.0f;
            }
            //Searches for an element with the same id of the group
            com.pridalin.xml.XMLElement groupWeight = weightConfig.getElement(XMLStandardNames.XML_ID, group.Name);
            if (groupWeight != null)
            {
                // A weights child whose id equals the group name supplies its value attribute,
                // which is "0" when missing. Otherwise the default attribute of the weights
                // element applies, also "0" when absent. Single.Parse throws on text that is not
                // numeric.
                return System.Single.Parse(groupWeight.getAttribute(XMLStandardNames.XML_VALUE, "0"));
            }
            //else use the default value
            else
            {
                return System.Single.Parse(weightConfig.getAttribute(XMLStandardNames.XML_DEFAULT, "0"));
            }
        }
        public virtual float getWeightConfig(StatElement group)
        {

            //if there is no weight configuration, return no weights
    
            if (weightConfig == null)
            {
                return 0.0f;
            }
            //Searches for an element with the same id of the group
            com.pridalin.xml.XMLElement groupWeight = weightConfig.getElement(XMLStandardNames.XML_ID, group.Name);
            if (groupWeight != null)
            {
                return System.Single.Parse(groupWeight.getAttribute(XMLStandardNames.XML_VALUE, "0"));
            }
            //else use the weight of the parent group
            else
            {
                // An element with no entry of its own takes the WeightConfig of its parent group.
                return (group.Parent.WeightConfig);
            }
        }
		
		/// <summary> Checks if the given group is a module group</summary>
		/// <returns> <b>true</b> if the group has been built from a file
		/// </returns>
		public virtual bool isModule(StatGroup group)
		{
			return group.Module;
		}
		public virtual void  openModule(System.IO.FileInfo module)
		{
			// The cursor is reset to the root first, so each module is opened from the root group
			// however deep the previous group was.
			closeAll();
			
			if (!currentGroup.hasGroup(module.FullName))
			{
				//Incrementa totals do ficheiro
				Totals.increment(STATS_FILE, false);
				// The file counters rise only for a full path not yet seen under the root. The
				// extension is the text after the first dot of the lower-cased name:
				// "Main.Test.CBL" counts "Files test.cbl". A name with no dot gives IndexOf -1, so
				// the whole name is used.
				System.String ext = module.Name.ToLower();
				Totals.increment(STATS_FILE + ext.Substring(ext.IndexOf('.') + 1), false);
			}
			
			
			
			// The same full path names both the module on the root and the group the cursor moves
			// into, so later increments land in that file's group.
			currentGroup.openModule(module.FullName);
			openGroup(module.FullName);
		}
		
		public virtual void  openGroup(System.String groupName)
		{
			// StatGroup.openGroup returns the group to enter, and that group becomes the cursor.
			currentGroup = currentGroup.openGroup(groupName);
		}
		
		public virtual void  closeCurrent()
		{
			// Moving up from the root, whose Parent is null, leaves the cursor at the root.
			if (currentGroup.Parent != null)
			{
				currentGroup = currentGroup.Parent;
			}
			else
			{
				currentGroup = rootGroup;
			}
		}
		
		public virtual void  closeAll()
		{
			currentGroup = rootGroup;
		}
		
		public virtual void  increment(int idElement, System.String defaultValue)
		{
			// Ignored ids stop here. Otherwise the mapped name goes down the string path, so it is
			// also checked against the string ignore list and the string map.
			if (!isIgnoredElement(idElement))
			{
				System.String element = getMappedElement(idElement, defaultValue);
				
				increment(element);
			}
		}
		
		public virtual void  increment(System.String statElement)
		{
			if (!isIgnoredElement(statElement))
			{
				currentGroup.increment(getMappedString(statElement, statElement), false);
			}
		}
		
		public virtual void  increment(System.String statElement, bool addToTotals)
		{
			if (!isIgnoredElement(statElement))
			{
				// Works like the one-argument form, but forwards addToTotals to the group.
				currentGroup.increment(getMappedString(statElement, statElement), addToTotals);
			}
		}
		
		[STAThread]
		public static void  Main(System.String[] args)
		{
			try
			{
				// Builds a small tree by hand: two counts in group1, four in group 1.2 (opened
				// from group1), then two closeCurrent calls before group3 receives four counts.
				StatisticsManager stats = new StatisticsManager("test de stats");
				stats.openGroup("group1");
				stats.increment("element1");
				stats.increment("element2");
				stats.openGroup("group 1.2");
				stats.increment("<element1>");
				stats.increment("&element3");
				stats.increment("element1");
				stats.increment("element2");
				stats.closeCurrent();
				stats.closeCurrent();
				stats.openGroup("group3");
				stats.increment("element1");
				stats.increment("element3");
				stats.increment("element1");
				stats.increment("element2");
				
				
				System.IO.FileStream fos = new System.IO.FileStream(args[0], System.IO.FileMode.Create);
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
		}

        private void printStatistics()
        {
            if (statsConfig != null)
            {
                // The output directory is the url attribute of the output child of the
                // configuration passed to init. The renderer gets the task resources so it can
                // link the dependency results.
                System.String outputDir = statsConfig.getChildByName(XMLStandardNames.XML_OUTPUT).getAttribute(XMLStandardNames.XML_URL);
                XMLStatRender render = new XMLStatRender(this, statsConfig);
                render.Resources = tResources;
                render.printXML(new System.IO.FileInfo(outputDir));

            }
        }

        public virtual void init(com.pridalin.freedom.common.migration.framework.api.MigrationSystem mSystem, com.pridalin.xml.XMLElement xmlManager, com.pridalin.xml.XMLElement config)
        {
            statsConfig = config;
            // A null configuration is still stored, which leaves close with nothing to print.
            if (config != null)
            {
                init(config);
            }

        }

        public virtual void close()
        {
            // Writes the report, or does nothing if init never received a configuration.
            printStatistics();
        }

    }
}
