/*
 * Immutable record pairing a numeric element kind with the .NET type used for it and a text label;
 * QConstants_Fields.Q_DETAIL holds one per kind, indexed by kind.
 */
using System;

namespace com.pridalin.freedom.symboltable.qualified
{
	
	public class QConstantDetail
	{
		virtual public System.Type ClassKind
		{
			get
			{
				return classKind;
			}
			
		}
		virtual public string Desc
		{
			get
			{
				return desc;
			}
			
		}
		virtual public int Kind
		{
			get
			{
				return kind;
			}
			
		}
		
		
		private int kind;
		private System.Type classKind;
		private string desc;
		
		
		public QConstantDetail(int kind, System.Type classKind, string desc)
		{
			this.kind = kind;
			this.classKind = classKind;
			this.desc = desc;
		}
	}
}
