/*
 * Base class for structures that keep an id, a symbol id (both -1 until set) and a sorted table of
 * named attributes. On write, names are upper-cased and five of them are renamed. On read, the key
 * is used exactly as given, optionally translated through an alias table. The alias table is
 * consulted only after enableAttributesAlias succeeds.
 */
using System;
using System.Collections;

namespace com.pridalin.freedom.common.structures
{
	public abstract class Structure
	{
		public virtual int Id
		{
			get
			{
				return id;
			}
			
			set
			{
				this.id = value;
			}
			
		}
		public virtual int SymbolId
		{
			get
			{
				return symbolId;
			}
			
			set
			{
				this.symbolId = value;
			}
			
		}
		public virtual IEnumerator AttributesName
		{
			get
			{
				// With aliases on, the enumerated names are the alias keys, not the stored
				// attribute keys. With aliases on but an empty alias table, the stored keys are
				// listed.
				if (aliasesEnabled && attributesAlias.Count > 0)
				{
					return new SupportClass.SetSupport(attributesAlias.Keys).GetEnumerator();
				}
				return new SupportClass.SetSupport(attributes.Keys).GetEnumerator();
			}
		}
        public virtual IDictionary AttributesAlias
		{
			get
			{
				return attributesAlias;
			}
			
			set
			{
				this.attributesAlias = value;
			}
			
		}
		private int id = - 1;
		private int symbolId = - 1;
        private IDictionary attributes;
        private IDictionary attributesAlias;
        private bool aliasesEnabled;
		
		public Structure()
		{
			InitBlock();
		}
		
		public virtual void  setAttribute(System.String name, System.Object value)
		{
			System.Object attValue = value;
			// The stored key is the upper-cased name after mapping. Example: setAttribute("date",
			// v) stores under "DATE_", so it must be read back with
			// getAttribute(AttributeNames_Fields.DATE), not with "date" or "DATE". A null name
			// throws here.
			attributes[maskAttributeName(name.ToUpper())] = attValue;
		}
		
		private System.String maskAttributeName(System.String name)
		{
			System.String maskName = name;
			if (name != null)
			{
				// Five names are renamed to their AttributeNames_Fields constants. Every other
				// name is stored upper-cased but otherwise unchanged.
				if (name.ToUpper().Equals("DATE".ToUpper()))
				{
					maskName = com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.DATE;
				}
				else if (name.ToUpper().Equals("TIME".ToUpper()))
				{
					maskName = com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.TIME;
				}
				else if (name.ToUpper().Equals("TABLEID".ToUpper()))
				{
					maskName = com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.TABLEID;
				}
				else if (name.ToUpper().Equals("TBLNHVAR".ToUpper()))
				{
					maskName = com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.TBLNHVAR;
				}
                else if (name.ToUpper().Equals("DESC".ToUpper()))
                {
                    maskName = com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.DESC;
                }
            }
			return maskName;
		}
		
		public virtual System.Object getAttribute(System.String name)
		{
			if (aliasesEnabled)
			{
				// An alias maps a caller's name to a stored key, and a name without an alias is
				// looked up unchanged. Nothing is upper-cased here. A missing key gives null.
				System.String attName = (System.String) attributesAlias[name];
				return attributes[(attName != null)?attName:name];
			}
			return attributes[name];
        }
		
        public override System.String ToString()
		{
			if (attributes == null)
			{
				return "";
			}
			return attributes.ToString();
		}
		
		public virtual bool enableAttributesAlias()
		{
			// Enabling succeeds only when the alias table is non-empty. Otherwise the previous
			// state stays as it was and false is returned.
			if (attributesAlias != null && attributesAlias.Count > 0)
				return aliasesEnabled = true;
			return false;
		}
		
		public virtual void  disableAttributesAlias()
		{
			aliasesEnabled = false;
		}

		private void InitBlock()
		{
			attributes = new System.Collections.SortedList();
		}
	}
}
