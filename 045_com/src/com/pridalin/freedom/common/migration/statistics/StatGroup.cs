/*
 * Builds a tree of named statistic groups in which child groups and counted elements share one
 * name-keyed table. increment raises a count and can also feed the enclosing module's "Totals"
 * group and the manager's global Totals. addElements merges another tree into this one by matching
 * names. Value and Weight add up the whole subtree recursively, and visitors walk the tree through
 * accept and childrenAccept. Children are created on first lookup, so asking for an unknown name
 * adds it.
 */
using System;
using System.Collections;
using com.pridalin.freedom.util;
namespace com.pridalin.freedom.common.migration.statistics
{
	
	public class StatGroup
	{
		virtual public int Value
		{
			get
			{
				// Adds each child group's Value recursively and each element's Count. An empty
				// group gives 0.
				int val = 0;
				
				StatGroup[] groups = Groups;
				for (int i = 0; i < groups.Length; i++)
				{
					val += groups[i].Value;
				}
				
				StatElement[] statElements = Elements;
				for (int i = 0; i < statElements.Length; i++)
				{
					val += statElements[i].Count;
				}
				
				return val;
			}
			
		}
		virtual public float Weight
		{
			get
			{
				// Same recursion as Value, but it sums weights: each element contributes its
				// configured weight multiplied by its count.
				float val = 0;
				
				StatGroup[] groups = Groups;
				for (int i = 0; i < groups.Length; i++)
				{
					val += groups[i].Weight;
				}
				
				StatElement[] statElements = Elements;
				for (int i = 0; i < statElements.Length; i++)
				{
					val += statElements[i].Weight;
				}
				
				return val;
			}
			
		}
		virtual public float WeightConfig
		{
			get
			{
				// float.Epsilon means "not loaded yet", so the manager is asked only on the first
				// read. A configured value that equals float.Epsilon would be fetched again on
				// every read.
				if (weightConfig == float.Epsilon)
				{
					weightConfig = manager.getWeightConfig(this);
				}
				return weightConfig;
			}
			
		}
		virtual public System.String Name
		{
			get
			{
				return name;
			}
			
		}
		virtual public StatGroup[] Groups
		{
			get
			{
				// Groups and Elements both read the same table. Utils.createArray is given the
				// StatGroup type to build this array.
				IEnumerator enumerator = elements.Values.GetEnumerator();
				return ((StatGroup[]) Utils.createArray(enumerator, typeof(StatGroup)));
			}
			
		}
		virtual public StatElement[] Elements
		{
			get
			{
				IEnumerator enumerator = elements.Values.GetEnumerator();
				return ((StatElement[]) Utils.createArray(enumerator, typeof(StatElement)));
			}
			
		}
		virtual public StatGroup Parent
		{
			get
			{
				return parent;
			}
			
		}
		virtual public bool Module
		{
			get
			{
				return isModule;
			}
			
		}
		private Hashtable elements;
		private System.String name;
		private StatGroup parent;
		private StatisticsManager manager;
		private float weightConfig;
		
		private bool isModule;
		
		/// <summary>
		/// Runs first in the constructor, so the table exists and the weight marker is set before
		/// getTotals may run.
		/// </summary>
		private void  InitBlock()
		{
			elements = new Hashtable();
			weightConfig =  float.Epsilon;
		}
		
		public StatGroup(StatisticsManager statisticsManager, System.String name, bool isModule)
		{
			InitBlock();
			this.manager = statisticsManager;
			this.name = name;
			this.isModule = isModule;
			// For a module, getTotals runs during construction. It creates the "Totals" child
			// whenever the manager treats this group as a module.
			if (isModule)
				getTotals();
        }
		
		public StatGroup(StatisticsManager statisticsManager, StatGroup parent, System.String name, bool isModule):this(statisticsManager, name, isModule)
		{
			// parent is assigned only after the chained constructor returns, so a getTotals call
			// made during construction sees no parent yet.
			this.parent = parent;
		}
		
		public virtual bool isTotals()
		{
			// "Totals" is the reserved child name that getTotals uses. The comparison is
			// case-sensitive.
			return name.Equals("Totals");
		}
		
		private int getGroupsValue(StatGroup[] groups)
		{
			int value = 0;
			for (int i = 0; i < groups.Length; i++)
			{
				value += groups[i].Value;
			}
			return value;
		}
		
		public virtual StatGroup getTotals()
		{
			// Walks up through the parents until the manager reports a module, then returns that
			// module's "Totals" child, creating it if needed.
			if (manager.isModule(this))
			{
				return getGroup("Totals", false);
			}
			return parent.getTotals();
		}
		
		public virtual System.Object accept(StatisticsVisitor visitor, System.Object data)
		{
			return visitor.visit(this, data);
		}
		
		public virtual System.Object childrenAccept(StatisticsVisitor visitor, System.Object data)
		{
			// Visits child groups before elements. The same data object goes to every visit and is
			// returned unchanged, so the results of the individual visits are discarded.
			StatGroup[] groups = Groups;
			for (int i = 0; i < groups.Length; i++)
			{
				groups[i].accept(visitor, data);
			}
			
			StatElement[] statElements = Elements;
			for (int i = 0; i < statElements.Length; i++)
			{
				statElements[i].accept(visitor, data);
			}
			
			return data;
		}
		
		public virtual void  increment(System.String statElement, bool addToTotals)
		{
			// Creates the element on first use. With addToTotals, the same name is also counted in
			// the module's Totals group and in the manager's Totals, unless those two are the same
			// group. Both of those calls pass addToTotals = false, so nothing recurses. Example:
			// counting "X" in a group under module M raises X in the group, in M's Totals and in
			// the global Totals.
			StatElement stElem = getElement(statElement);
			stElem.increment();
			if (addToTotals)
			{
				getTotals().increment(statElement, false);
				if (getTotals() != manager.Totals)
					manager.Totals.increment(statElement, false);
			}
		}
		
		public virtual void  addElements(StatGroup group)
		{
			// Merges recursively. Each child group is matched or created by name and merged in
			// turn. Each element is matched or created by name, receives the other element's count
			// and records one merge for averaging.
			StatGroup[] groups = group.Groups;
			for (int i = 0; i < groups.Length; i++)
			{
				getGroup(groups[i].Name, false).addElements(groups[i]);
			}
			
			StatElement[] statElements = group.Elements;
			for (int i = 0; i < statElements.Length; i++)
			{
				getElement(statElements[i].Name).addElement(statElements[i]);
			}
		}
		
		private StatElement getElement(System.String statElement)
		{
			// Groups and elements share one table, so a name must not be used by both. Otherwise
			// this cast throws InvalidCastException.
			StatElement element = (StatElement) elements[statElement];
			if (element == null)
			{
				element = new StatElement(manager, this, statElement);
				SupportClass.PutElement(elements, statElement, element);
			}
			return element;
		}
		
		/// <summary> Optiene el grupo siendo indiferente a si es un m/ódulo o no
		/// 
		/// </summary>
		public virtual StatGroup getGroup(System.String groupName)
		{
			return getGroup(groupName, false);
		}
		
		private StatGroup getGroup(System.String groupName, bool isModule)
		{
			// Returns an existing child whatever its module flag is. isModule only takes effect
			// when the group is created here.
			StatGroup group = (StatGroup) elements[groupName];
			
			if (group == null)
			{
				group = new StatGroup(manager, this, groupName, isModule);
				SupportClass.PutElement(elements, groupName, group);
			}
			return group;
		}
		
		public virtual StatGroup openModule(System.String openModule)
		{
			return getGroup(openModule, true);
		}
		
		
		public virtual StatGroup openGroup(System.String name)
		{
			return getGroup(name, false);
		}
		
		public virtual bool hasGroup(System.String name)
		{
			// Looks in the shared table, so this is also true when an element, not a group, has
			// that name.
			return elements.ContainsKey(name);
		}
		
	}
}
