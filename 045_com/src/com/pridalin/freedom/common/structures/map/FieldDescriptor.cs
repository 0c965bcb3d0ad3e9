/*
 * Describes a map field's display attributes. The constructor writes a default value for eleven
 * keys. Color and Style translate the stored COLOR and INTENSE texts into a lower-case colour name
 * and an integer System.Drawing.FontStyle value.
 */
using System;
using com.pridalin.freedom.common.structures;
using com.pridalin.freedom.common.structures.apis;

namespace com.pridalin.freedom.common.structures.map
{
	public class FieldDescriptor:Structure, AttributeNames
	{
		public FieldDescriptor():base()
		{
			// Por defecto se asignan las opciones estandares
			setDefaultValues();
		}
		
		public virtual System.String Color
		{
			get
			{
				System.Object colorObj = getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.COLOR);
				System.String color = null;
				
				// The comparison ignores case. Null or "MONO" becomes "black", "TURQUOISE" becomes
				// "cyan", and anything else is lower-cased, so "RED" becomes "red".
				if (colorObj == null || colorObj.ToString().ToUpper().Equals("MONO".ToUpper()))
				//MONO no es color
				{
					color = "black";
				}
				else if (colorObj.ToString().ToUpper().Equals("TURQUOISE".ToUpper()))
				//TURQUOISE no existe,se utiliza CYAN
				{
					color = "cyan";
				}
				else
				{
					color = colorObj.ToString().ToLower();
				}
				
				return color;
			}
			
		}
		public virtual int Style
		{
			get
			{
				System.Object intenceObj = getAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.INTENSE);
				
				// Only a missing or "NORMAL" value (any case) gives FontStyle.Regular, which is 0.
				// Every other text, for example "BRIGHT", gives Bold, which is 1.
				if (intenceObj == null || intenceObj.ToString().ToUpper().Equals("NORMAL".ToUpper()))
				//NORMAL es lo mismo que defecto
				{
					return (int) System.Drawing.FontStyle.Regular;
				}
				else
				{
					return (int) System.Drawing.FontStyle.Bold;
				}
			}
			
		}
		
		/// <summary>
		/// Overwrites any existing values for these keys. None of these keys is renamed by
		/// Structure, so getAttribute with the same constants reads them back.
		/// </summary>
		public virtual void  setDefaultValues()
		{
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.COLOR, "MONO");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.CURSOR, "N");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.DATA, "N");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.DETECT, "N");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.ENTER, "N");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.FILL, "N");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.HILITE, "HOHILITE");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.INTENSE, "NORMAL");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.MDT, "N");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.OUTLINE, "NOOUTLINE");
			setAttribute(com.pridalin.freedom.common.structures.apis.AttributeNames_Fields.PROTECT, "ASKIP");
		}
	}
}
