/*
 * A named counter holding a boxed long or float, with an optional [min,max] range appended to its
 * description once setMinMax has moved min or max off its default.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
    public class Statistic
	{
		/// <summary>
		/// A copy with the same description, value and range (Java's clone).
		/// </summary>
		public virtual System.Object Clone()
		{
			return MemberwiseClone();
		}

		public virtual long Min
		{
			get
			{
				return min;
			}
			
		}
		public virtual long Max
		{
			get
			{
				return max;
			}
			
		}
		/// <summary>
		/// Only boxed long and float are handled; any other value, including null, makes the
		/// unboxing cast throw.
		/// </summary>
		public virtual bool Empty
		{
			get
			{
				if (value is System.Int64)
					return ((System.Int64) value == 0);
				else
					return ((System.Single) value == 0);
			}
			
		}
		/// <summary>
		/// The defaults (min Int64.MaxValue, max -1) mean no range. After setMinMax(0, 120), a
		/// description "Lines" reads "Lines [0,120]".
		/// </summary>
		public virtual System.String Description
		{
			get
			{
				if (min < System.Int64.MaxValue || max > - 1)
					return description + " [" + min + "," + max + "]";
				else
					return description;
			}
			
			set
			{
				description = value;
			}
			
		}
		public virtual System.Object Value
		{
			get
			{
				return value;
			}
			
			set
			{
				this.value = value;
			}
			
		}
		private System.String description;
        private object value;
		private long min;
		private long max = - 1;
        
		public Statistic()            
		{
			InitBlock();
		}
        private void InitBlock()
        {
            min = System.Int64.MaxValue;
        }

		public Statistic(System.String description, System.Object value):base()
		{
			InitBlock();
			this.description = description;
			this.value = value;
		}
		
		public Statistic(System.String description, long value):this(description, (System.Object) value)
		{
		}
		
		public Statistic(System.String description, float value):this(description, (System.Object) value)
		{
		}
		
		public virtual void  setMinMax(long min, long max)
		{
			this.min = min;
			this.max = max;
		}
		
		public override System.String ToString()
		{
			return Description + " = " + value;
		}
		
		public virtual void  inc()
		{
			if (value is System.Single)
				value = (System.Single) value + 1;
			else if (value is System.Int64)
				value = (System.Int64) value + 1;
		}
		
		/// <summary>
		/// stat.value must be boxed as the same type as value, or the cast throws; a value of any
		/// other type is left unchanged.
		/// </summary>
		public virtual void  add(Statistic stat)
		{
			if (value is System.Single)
				value = (System.Single) value + (System.Single) stat.value;
			else if (value is System.Int64)
				value = (System.Int64) value + (System.Int64) stat.value;
		}
		
		/// <summary>
		/// A long value is divided by the divider truncated to long: 7 divided by 2.9 gives 7 / 2 =
		/// 3. A divider below 1 truncates to 0 and throws DivideByZeroException.
		/// </summary>
		public virtual void  div(float divider)
		{
			if (value is System.Single)
				value = (System.Single) value / divider;
			else if (value is System.Int64)
                value = (System.Int64) value / (long)divider;
		}

        /// <summary>
        /// Unlike Clone, this builds a new instance through the constructor, so min and max return
        /// to their defaults and the range drops out of Description.
        /// </summary>
        public object clone()
        {
            return new Statistic(this.description, this.value);
        }
    }
}
