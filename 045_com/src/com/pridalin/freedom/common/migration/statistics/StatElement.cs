/*
 * Counts how often one named statistic occurs inside a StatGroup. It can absorb the counts of
 * other elements with the same name. It reports an average over those merges and a weight, which
 * is the manager's configured weight multiplied by the count.
 */
using System;

namespace com.pridalin.freedom.common.migration.statistics
{
	public class StatElement
	{
		virtual public float Average
		{
			get
			{
				if (hasAverage())
				{
					// Divides the total count by the number of addElement merges: merging counts 4
					// and 6 gives 10 / 2 = 5. With no merges the raw count is returned.
					return ((float) count)/((float) addCount);
				}
				return count;
			}
			
		}
		virtual public System.String Name
		{
			get
			{
				return name;
			}
			
		}
		virtual public int Count
		{
			get
			{
				return count;
			}
			
		}
		virtual public float Weight
		{
			get
			{
				// Multiplies the manager's configured weight for this element by the current
				// count, so the weight scales with how often the element was counted.
				return (manager.getWeightConfig(this) * Count);
			}
			
		}
		virtual public StatGroup Parent
		{
			get
			{
				return parent;
			}
			
		}
		private int count;
		private System.String name;
		private int addCount;
		private StatGroup parent;
		private StatisticsManager manager;
		
		public StatElement(StatisticsManager statisticsManager, StatGroup parent, System.String name)
		{
			this.manager = statisticsManager;
			this.parent = parent;
			this.name = name;
		}
		
		public virtual System.Object accept(StatisticsVisitor visitor, System.Object data)
		{
			return visitor.visit(this, data);
		}
		
		public virtual void  increment()
		{
			count++;
		}
		
		/// <summary> Unifica 2 StatElement.
		/// 
		/// </summary>
		public virtual void  addElement(StatElement element)
		{
			// Only the other element's Count is added. Its own merge counter is ignored, so
			// averages do not nest across repeated merges.
			count += element.Count;
			addCount++;
		}
		
		/// <summary> Indica si se ha realizado alguna suma.
		/// 
		/// </summary>
		public virtual bool hasAverage()
		{
			return addCount > 0;
		}
	}
}
