/*
 * Accumulates counts for one code element (comments, comment lines, variables, structs, uses, code
 * lines, unsupported items and their lines, empty lines) and turns them into named Statistic
 * entries kept in a table keyed by description. Counting goes through the add and inc methods.
 * Merging several elements means calling initializeValues once and then calcAndSetAverage for each
 * further element, which sums the counters, bumps the divisor and tracks a min and max per key.
 * Reading Statistics writes the counters into the table, under plain names or under "Average"
 * names divided by the divisor, then drops empty entries. Elements built with a priority are
 * warning groups whose table is filled directly.
 */
namespace com.pridalin.freedom.util.reports
{
	
	using SupportClass = com.pridalin.utils.SupportClass;
	
	public class ElementStatistics:IElementStatistics
	{
		public virtual long UseCount
		{
			get
			{
				return useCount;
			}
			
		}
		public virtual float Count2CalculateAverage
		{
			get
			{
				return count2CalculateAverage_Renamed_Field;
			}
			
		}
		public virtual int Priority
		{
			get
			{
				return priority;
			}
			
			set
			{
				priority = value;
			}
			
		}
		public virtual bool Defined
		{
			get
			{
				return defined;
			}
			
			set
			{
				defined = value;
			}
			
		}
		public virtual long CodeLines
		{
			set
			{
				this.codeLines = value;
			}
			
		}
		/// <summary>
		/// Keyed by statistic description; getStatistic creates entries on demand with value 0.
		/// </summary>
		private System.Collections.Hashtable statistics;
		private int priority = - 1;
		private System.String description;
		private bool defined = false;
		/// <summary>
		/// Set by initializeValues. Together with a divisor above 1 it selects the averaged branch
		/// in Statistics and Statistics2, so a merge of just one element still reports averages.
		/// </summary>
		private bool initializeCalled = false;
		/// <summary>
		/// Divisor for averages. It starts at 1, is reset to 1 by initializeValues and grows by one
		/// per calcAndSetAverage, so it equals the number of merged elements.
		/// </summary>
		private float count2CalculateAverage_Renamed_Field = 1;
		/// <summary>
		/// True only for elements made with the priority constructor; Statistics then reports the
		/// table through Statistics2 instead of regenerating it from the counters.
		/// </summary>
		private bool iamaWarning = false;
		private long commentsCount;
		private long commentLines;
		private long variablesCount;
		private long structsCount;
		private long useCount;
		private long codeLines;
		private long nonMigratedLines;
		private long unsupportedCount;
		private long emptyLines;
		
		/// <summary>
		/// When averaging applies, returns clones passed to div with the divisor and leaves the
		/// stored entries untouched; the array is sized and filled before removeEmptyStats, so it
		/// can include entries that were empty. Otherwise empties are removed first and the stored
		/// objects themselves are returned.
		/// </summary>
		public virtual Statistic[] Statistics2
		{
			get
			{
				Statistic[] statis = new Statistic[statistics.Count];
				if (count2CalculateAverage_Renamed_Field > 1 || initializeCalled)
				{
					int pos = 0;
					System.Collections.IEnumerator iter = statistics.Values.GetEnumerator();
					while (iter.MoveNext())
					{
						Statistic stat = (Statistic) iter.Current;
						statis[pos] = (Statistic) stat.Clone();
						statis[pos].div(count2CalculateAverage_Renamed_Field);
						pos++;
					}
					removeEmptyStats();
				}
				else
				{
					removeEmptyStats();
					statis = new Statistic[statistics.Count];
					System.Collections.IEnumerator iter = statistics.Values.GetEnumerator();
					for (int pos = 0; iter.MoveNext();++pos)
					{
						statis[pos] = (Statistic) iter.Current;
					}
				}
				return statis;
			}
			
		}
		/// <summary>
		/// Regenerates the table from the counters on every read, overwriting the Value of each
		/// generated key; entries under other keys stay until they are empty. The array holds the
		/// stored objects in Hashtable order, not copies.
		/// </summary>
		public virtual Statistic[] Statistics
		{
			get
			{
				if (iamaWarning)
				{
					return Statistics2;
				}
				// Example: initializeValues with 10 comments, then calcAndSetAverage with 20,
				// gives commentsCount 30 and divisor 2, so "Comments Average" becomes 15.
				if (count2CalculateAverage_Renamed_Field > 1 || initializeCalled)
				{
					generateAverageStatistics();
				}
				else
				{
					generateStatistics();
				}
				removeEmptyStats();
				Statistic[] statis = new Statistic[statistics.Count];
				
				System.Collections.IEnumerator iter = statistics.Values.GetEnumerator();
				
                for (int pos = 0; iter.MoveNext(); ++pos)
				{
					statis[pos] = (Statistic) iter.Current;
				}

				return statis;
			}
			
		}
		
		/// <summary>
		/// Skips one leading dot and cuts at the next dot: ".foo.bar" gives "foo", "abc" gives
		/// "abc". The description must be non-null and non-empty, because result[0] is read
		/// unguarded.
		/// </summary>
		public virtual System.String RealName
		{
			get
			{
				System.String result;
				int start = 0;
				int end = - 1;
				result = description;
				if (result[0] == '.')
					start++;
				if ((end = result.IndexOf((System.Char) '.', start)) == - 1)
					end = result.Length;
				result = result.Substring(start, (end) - (start));
				return result;
			}
			
		}
		
		public ElementStatistics()
		{
			InitBlock();
		}
		private void  InitBlock()
		{
			statistics = new System.Collections.Hashtable();
		}
		
		public ElementStatistics(System.String desc)
		{
			InitBlock();
			setDescription(desc);
		}
		
		public ElementStatistics(System.String desc, int priority):this(desc)
		{
			this.Priority = priority;
			this.iamaWarning = true;
		}
		
		/// <summary>
		/// Enumerates a shallow clone so entries can be removed from the original; removing while
		/// enumerating the original Hashtable would throw InvalidOperationException.
		/// </summary>
		private void  removeEmptyStats()
		{
			System.Collections.Hashtable clone = (System.Collections.Hashtable) statistics.Clone();
			System.Collections.IEnumerator keys = clone.Keys.GetEnumerator();
			
			while (keys.MoveNext())
			{
				System.Object key = keys.Current;
                if (((Statistic)clone[key]).Empty)
                {
                    SupportClass.HashtableRemove(statistics, key); // remove empty statistics
                }
            }
		}
		
		/// <summary>
		/// Starts a merge from one element: copies its counters, resets the divisor to 1 and seeds
		/// min/max for each averaged key. Call it before calcAndSetAverage so that the divisor
		/// counts this element.
		/// </summary>
		public virtual void  initializeValues(ElementStatistics element)
		{
			
			commentsCount = element.commentsCount;
			
			commentLines = element.commentLines;
			variablesCount = element.variablesCount;
			structsCount = element.structsCount;
			useCount = element.useCount;
			codeLines = element.codeLines;
			nonMigratedLines = element.nonMigratedLines;
			unsupportedCount = element.unsupportedCount;
			emptyLines = element.emptyLines;
			
			count2CalculateAverage_Renamed_Field = 1;
			
			description = element.getDescription();
			initializeCalled = true;
			
			// These keys must match the names written by generateAverageStatistics, because
			// min/max and the average share one table entry.
			setMinMax("Comments Average", element.commentsCount);
			setMinMax("Comment Lines Average", element.commentLines);
			setMinMax("Variables Average", element.variablesCount);
			setMinMax("Structs Average", element.structsCount);
			setMinMax("Unsupported Average", element.unsupportedCount);
			setMinMax("Unsupported Lines Average", element.nonMigratedLines);
			setMinMax("Code Lines Average", element.codeLines);
			setMinMax("Used Average", element.useCount);
		}
		
		/// <summary>
		/// Adds the other element's counters and increments the divisor, so
		/// generateAverageStatistics yields the mean over all merged elements; setMinMax widens
		/// each key's range with that element's raw value.
		/// </summary>
		public virtual void  calcAndSetAverage(ElementStatistics element)
		{
			commentsCount += element.commentsCount;
			commentLines += element.commentLines;
			variablesCount += element.variablesCount;
			structsCount += element.structsCount;
			useCount += element.useCount;
			codeLines += element.codeLines;
			unsupportedCount += element.unsupportedCount;
			nonMigratedLines += element.nonMigratedLines;
			emptyLines += element.emptyLines;
			
			count2CalculateAverage_Renamed_Field++;
			
			setMinMax("Comments Average", element.commentsCount);
			setMinMax("Comment Lines Average", element.commentLines);
			setMinMax("Variables Average", element.variablesCount);
			setMinMax("Structs Average", element.structsCount);
			setMinMax("Unsupported Average", element.unsupportedCount);
			setMinMax("Unsupported Lines Average", element.nonMigratedLines);
			setMinMax("Code Lines Average", element.codeLines);
			setMinMax("Used Average", element.useCount);
		}
		
		/// <summary>
		/// Fetches or creates the entry, widens its range with newValue and sets Value to newValue;
		/// the next generateAverageStatistics replaces that Value with the average.
		/// </summary>
		protected internal virtual void  setMinMax(System.String strStat, long newValue)
		{
			Statistic stat = getStatistic(strStat);
			stat.setMinMax(System.Math.Min(newValue, stat.Min), System.Math.Max((long) newValue, stat.Max));
			stat.Value = (System.Int64) newValue;
		}
		
		public virtual float count2CalculateAverage()
		{
			return count2CalculateAverage_Renamed_Field;
		}
		
		public virtual void  setDescription(System.String desc)
		{
			description = desc;
		}
		
		public virtual System.String getDescription()
		{
			return description;
		}
		
		/// <summary>
		/// One comment block counts once while its lines are summed: calls with 3 and then 5 lines
		/// give commentsCount 2 and commentLines 8.
		/// </summary>
		public virtual void  addCommentsCount(long lines)
		{
			commentsCount++;
			commentLines += lines;
		}
		
		public virtual void  addEmptyLines(long lines)
		{
			emptyLines += lines;
		}
		
		public virtual void  incVariablesCount()
		{
			variablesCount++;
		}
		
		public virtual void  incStructsCount()
		{
			structsCount++;
		}
		
		public virtual void  incUseCount()
		{
			useCount++;
		}
		
		public virtual void  addUnsupported(long lines)
		{
			unsupportedCount++;
			nonMigratedLines += lines;
		}
		
		public virtual void  decVariablesCount()
		{
			variablesCount--;
		}
		
		/// <summary>
		/// Replaces this table with clones of the other element's entries, keyed by their
		/// descriptions; reading element.Statistics also prunes empty entries from the other
		/// element's table.
		/// </summary>
		public virtual void  initializeValues2(ElementStatistics element)
		{
			statistics.Clear();
            Statistic[] stats = element.Statistics;
            int length = stats.Length;
			for (int pos = 0; pos < length; pos++)
				SupportClass.PutElement(statistics, stats[pos].Description, stats[pos].Clone());
		}
		
		/// <summary>
		/// Adds each entry to the one with the same description here; a description missing from
		/// this table starts from a zero-valued entry.
		/// </summary>
		public virtual void  calcAndSetAverage2(ElementStatistics element)
		{
			Statistic[] stats = element.Statistics; int length = stats.Length;
			for (int pos = 0; pos < length; pos++)
				getStatistic(stats[pos].Description).add(stats[pos]);
		}
		
		/// <summary>
		/// Creates and stores a zero entry for an unknown description, so callers never get null
		/// and a merge can add into a key first seen in another element.
		/// </summary>
		private Statistic getStatistic(System.String description)
		{
			Statistic result = (Statistic) statistics[description];

			if (result == null)
			{
				SupportClass.PutElement(statistics, description, result = new Statistic(description, 0));
			}

			return result;
		}
		
		internal virtual void  incStatistic(System.String description)
		{
			getStatistic(description).inc();
		}
		
		internal virtual void  setStatistic(System.String description, long count)
		{
			getStatistic(description).Value = (System.Int64) count;
		}
		
		internal virtual void  setStatistic(System.String description, float count)
		{
			getStatistic(description).Value = (float) count;
		}
		
		/// <summary>
		/// Writes raw counters under plain names; emptyLines is accumulated but has no generated
		/// key.
		/// </summary>
		internal virtual void  generateStatistics()
		{
			
			setStatistic("Comments", commentsCount);
			setStatistic("Comment Lines", commentLines);
			setStatistic("Variables", variablesCount);
			setStatistic("Structs", structsCount);
			setStatistic("Unsupported", unsupportedCount);
			setStatistic("Unsupported Code Lines", nonMigratedLines);
			setStatistic("Code Lines", codeLines);
			setStatistic("Used", useCount);
		}
		internal virtual void  generateAverageStatistics()
		{
			
			setStatistic("Comments Average", commentsCount / count2CalculateAverage_Renamed_Field);
			setStatistic("Comment Lines Average", commentLines / count2CalculateAverage_Renamed_Field);
			setStatistic("Variables Average", variablesCount / count2CalculateAverage_Renamed_Field);
			setStatistic("Structs Average", structsCount / count2CalculateAverage_Renamed_Field);
			setStatistic("Unsupported Average", unsupportedCount / count2CalculateAverage_Renamed_Field);
			setStatistic("Unsupported Lines Average", nonMigratedLines / count2CalculateAverage_Renamed_Field);
			setStatistic("Code Lines Average", codeLines / count2CalculateAverage_Renamed_Field);
			setStatistic("Used Average", useCount / count2CalculateAverage_Renamed_Field);
		}
		
		/// <summary>
		/// Reading Statistics first refreshes and prunes the table, so the enumeration below sees
		/// those entries, each on its own tab-indented line.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb;
			System.Collections.IEnumerator iter;
			
			Statistic[] stats = Statistics;
			
			sb = new System.Text.StringBuilder("\n" + RealName);
			
			iter = statistics.Values.GetEnumerator();
			
			if (!this.Defined)
			{
				sb.Append(" [NOT DEFINED] ");
			}

			sb.Append(": \n");
			
			while (iter.MoveNext())
			{
				sb.Append("\t").Append(iter.Current).Append("\n");
			}
			
			return sb.ToString();
		}
	}
}
