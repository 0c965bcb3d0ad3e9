/*
 * Reads XML attributes as named options with defaults. The array constructor merges the attributes
 * of all given elements into one new element. The single-element constructor keeps a reference to
 * the element it is given. A null argument to either gives an empty option set.
 */
namespace com.pridalin.freedom.common.migration.framework.utils
{
	using System;
	using com.pridalin.xml;
	
	public class Options
	{
		private XMLElement options;
		public Options(XMLElement[] options)
		{
			this.options = new XMLElement();
			if (options != null)
			{
				for (int i = 0; i < options.Length; i++)
				{
					this.options.copyAttributes(options[i]);
				}
			}
		}
		public Options(XMLElement options)
		{
			if (options == null)
			{
				this.options = new XMLElement();
			}
			else
			{
				this.options = options;
			}
		}
		
		public virtual bool isOption(System.String name, bool defaultValue)
		{
			return options.getAttribute(name, defaultValue);
		}
		public virtual bool isOption(System.String name, System.String value)
		{
			System.String optionValue = options.getAttribute(name, (System.String) null);
			// Compares with String.Equals, so the match is exact and case-sensitive; an absent
			// option gives false.
			return optionValue != null && optionValue.Equals(value);
		}
		public virtual System.String getOption(System.String name, System.String defaultValue)
		{
			return options.getAttribute(name, defaultValue);
		}
		public virtual int getOption(System.String name, int defaultValue)
		{
			return options.getAttribute(name, defaultValue);
		}
		public virtual bool hasOption(System.String name)
		{
			// True whenever the attribute is present, whatever its value.
			return getOption(name, (System.String) null) != null;
		}
	}
}
